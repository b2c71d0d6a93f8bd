/*
 * Disables its BoxCollider while ANIMA.Rolls is true, and removes itself at start if there is no
 * BoxCollider.
 */
using UnityEngine;

public class Roll : MonoBehaviour {

	public	void Start () {
	if (GetComponent<BoxCollider>() == null) Destroy(this);
	}
	
	public	void Update () {
		if (ANIMA.Rolls) GetComponent<BoxCollider>().enabled = false;
		else GetComponent<BoxCollider>().enabled = true;
	}
}
