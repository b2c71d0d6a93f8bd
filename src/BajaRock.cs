/*
 * Sinks this object by Velocidad on each trigger-stay call while the object named like Player is
 * inside, and enables its AudioSource in one-second bursts.
 */
using UnityEngine;
using System.Collections;

public class BajaRock : MonoBehaviour {
private	GameObject Person;
public	 float Velocidad=0.01f;
private	bool Espera;
	public	void Start () {
		
		Person = GameObject.Find ("Player");
	}
	
	public void OnTriggerStay(Collider other) {
		if (other.name == Person.name) {
			
			Vector3 pos= transform.position;
				
				pos.y -= Velocidad;
			transform.position=pos;
			StartCoroutine (Sonido ());
		}
	}
	
	public	IEnumerator Sonido () {
		// Espera makes each start during a burst end at once.
		if (Espera)yield break;
	Espera= true;
	
	GetComponent<AudioSource>().enabled=true;
	yield return new WaitForSeconds (1);
	GetComponent<AudioSource>().enabled=false;
	Espera = false;
		yield return new WaitForSeconds(0.1f);
	}
}
