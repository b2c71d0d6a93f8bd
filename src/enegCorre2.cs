/*
 * Moves this object along its local z axis at Velocidad units per second, and stops while
 * ANIMA.Muerte is set.
 */
using UnityEngine;

[System.Serializable]
public class enegCorre2 : MonoBehaviour {

	public float Velocidad;

	private Transform Person;

	private Transform thisTransform;
	private Vector2 velocity;

	public void Start () {
		thisTransform = transform; 
		Person = GameObject.Find("Player").transform;
	}

	// Update is called once per frame
	public void Update () {

		if(ANIMA.Muerte)
			return;

		
		gameObject.transform.Translate( 0,0,Time.deltaTime *Velocidad );
	}
}
