/*
 * When the object named like Player stays in this trigger, this shows Parti, sets
 * ANIMA.VitalPocion to 1 and destroys this pickup.
 */
using UnityEngine;

[System.Serializable]
public class VitalPocion : MonoBehaviour {

	private GameObject Person;

		public GameObject Parti;

	public void Start ()
	{
		Person = GameObject.Find ("Player");
	}

	void OnTriggerStay (Collider other)
	{
		
		if (other.name == Person.name) {

						Parti.SetActive (true);
						ANIMA.VitalPocion = 1;
						Destroy(gameObject);
		
				}
	}

}
