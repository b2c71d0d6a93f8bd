/*
 * While the object found by the name Enemigo stays in this trigger, this raises it by 0.1 units on
 * each physics step.
 */
using UnityEngine;

[System.Serializable]
public class Desactive : MonoBehaviour {
	private GameObject Enemigo;
	
	public virtual void Start(){
		Enemigo = GameObject.Find("Enemigo");
	}
	
	public virtual void OnTriggerStay(Collider other){
		if(other.name==Enemigo.name) {
			Vector3 pos = Enemigo.transform.position;
			pos.y+=0.1f;
			Enemigo.transform.position=pos;
		}
	}
}
