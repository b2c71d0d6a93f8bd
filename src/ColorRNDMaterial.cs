/*
 * Start runs as a coroutine that only waits 0.1 seconds, and Update is empty.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColorRNDMaterial : MonoBehaviour {
	public GameObject luz;
	
	public virtual IEnumerator Start(){
		yield return new WaitForSeconds(0.1f);
	}
	
	public virtual void Update(){
	}
}
