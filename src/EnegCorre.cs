/*
 * Moves right along its own x axis at Velocidad/1.1 units per second and eases its y toward the
 * player's height over a 0.3 second SmoothDamp, halting once ANIMA.Muerte is set.
 */
using UnityEngine;

[System.Serializable]
public class EnegCorre : MonoBehaviour {
	public float Velocidad;
	private Transform Person;
	private Transform thisTransform;
	private Vector2 velocity;
	
	public virtual void Start(){
		thisTransform=transform;
		Person = GameObject.Find("Player").transform;
	}
	
	public virtual void Update(){
		if(ANIMA.Muerte) return;
		
		gameObject.transform.Translate((Time.deltaTime * Velocidad) / 1.1f, 0, 0);
		
		Vector3 pos = thisTransform.position;
		pos.y=Mathf.SmoothDamp(pos.y, Person.position.y, ref velocity.y, 0.3f);
		thisTransform.position=pos;
	}
}
