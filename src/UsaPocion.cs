/*
 * Shows Parti for two seconds when an ANIMA potion flag matches this object's name, with
 * ANIMA.NoPoteri locking out overlapping starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UsaPocion : MonoBehaviour {

	private GameObject Person;

		public GameObject Parti;

	public void Start ()
	{
		Person = GameObject.Find ("Player");
	}

	public void Update ()
	{
		if (ANIMA.NoPoteri)
			return; 
		
		if(ANIMA.VitalPocion == 1 && gameObject.name == "Energia")
			StartCoroutine(Potion ());

		if(ANIMA.RunPocion == 2 && gameObject.name == "Run") {
			// Moving the flag to 3 lets the Run potion fire only once.
			ANIMA.RunPocion = 3;
			StartCoroutine(Potion ());
		}
			
			if(ANIMA.SaltoPocion == 2 && gameObject.name == "Salto")
				StartCoroutine(Potion ());


	}
	
	public IEnumerator Potion() {

		Parti.SetActive (true);
		// This is set before the first yield, so it is already true when StartCoroutine returns.
		ANIMA.NoPoteri = true;
			
		yield return new WaitForSeconds(2);

		Parti.SetActive (false);
		ANIMA.NoPoteri = false;


	}
}
