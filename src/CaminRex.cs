/*
 * Moves the object down its own y axis at Velocidad units per second, keeping world z at -11, and
 * stops moving once ANIMA.Muerte is set.
 */
using UnityEngine;

[System.Serializable]
public class CaminRex : MonoBehaviour {
	public float Velocidad;
	private Animator anim;
	private GameObject Person;
	
	public virtual void Start(){
		anim = (Animator)GetComponent("Animator");
		Person = GameObject.Find("Player");
	}
	
	public virtual void Update(){
		if(ANIMA.Muerte) return;
		
		gameObject.transform.Translate(0, Time.deltaTime * -1 * Velocidad, 0);
		
		Vector3 pos = gameObject.transform.position;
		pos.z=-11;
		gameObject.transform.position=pos;
	}
	
	public virtual void OnTriggerStay(Collider other){
		// Estado is 1 while the collider named like the player stays in the trigger, and 0 for any
		// other collider staying in it.
		if(other.name==Person.name) anim.SetInteger("Estado",1);
		else anim.SetInteger("Estado",0);
	}
}
