using UnityEngine;

[System.Serializable]
public class Dyamond : MonoBehaviour {
	private GameObject Person;
	public GameObject Parti;
	
	public virtual void Start(){
		Person = GameObject.Find("Player");
	}
	
	public virtual void OnTriggerStay(Collider other){
		// Matches the player by name only; the object is destroyed so it counts once.
		if(other.name==Person.name) {
			Parti.SetActive(true);
			ANIMA.Diamante++;
			ANIMA.DiamanteTempo++;
			GameObject.Destroy(gameObject);
		}
	}
}
