/*
 * Moves right along its own x axis at Velocidad/1.4 units per second and eases its y toward the
 * player's height, using a SmoothDamp time of Retraso*2. It halts once ANIMA.Muerte is set.
 */
using UnityEngine;

[System.Serializable]
public class EgiopCOrre : MonoBehaviour {
	public float Velocidad;
	private Transform Person;
	private Transform thisTransform;
	private Vector2 velocity;
	public float Retraso;
	
	public virtual void Start(){
		thisTransform=transform;
		Person = GameObject.Find("Player").transform;
	}
	
	public virtual void Update(){
		if(ANIMA.Muerte) return;
		
		gameObject.transform.Translate((Time.deltaTime * Velocidad) / 1.4f, 0, 0);
		
		Vector3 pos = thisTransform.position;
		pos.y=Mathf.SmoothDamp(pos.y, Person.position.y, ref velocity.y, Retraso*2);
		thisTransform.position=pos;
	}
}
