/*
 * When the collider named like the player stays in the trigger, this sets MOV to 8 and zeroes
 * Energia and FadeIO, then sets Muerte one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Colision : MonoBehaviour {
	private GameObject Person;
	
	public virtual void Start(){
		Person = GameObject.Find("Player");
	}
	
	public virtual IEnumerator OnTriggerStay(Collider other){
		if(other.name==Person.name){
			ANIMA.MOV=8;
   			ANIMA.Energia=0;
   			FADE.FadeIO=0;
			yield return new WaitForSeconds(1);
			ANIMA.Muerte=true;
		}
	}
}
