/*
 * Destroys any object whose collider stays inside this trigger.
 */
using UnityEngine;

public class DestroyContact : MonoBehaviour {

	public	void Start () {
	}
	
	public	void OnTriggerStay(Collider other) {
	
			
		
	
		Destroy(	other.gameObject);
	}
}
