using UnityEngine;

public class BolaCorre : MonoBehaviour {
private	GameObject Person;
	public	 float Velocidad;
	// Use this for initialization
	public	void Start () {
		Person = GameObject.Find ("Player");
	}
	
	// Update is called once per frame
	public	void Update () {
		// Balls freeze while ANIMA.Muerte is true.
		if (ANIMA.Muerte) return;
		
		// This moves along the local x axis at Velocidad/1.3 units per second.
		gameObject.transform.Translate(Time.deltaTime*Velocidad/1.3f,0,0);
	}
}
