/*
 * Every frame this sets the object's world z to 0 and keeps its x and y.
 */
using UnityEngine;

[System.Serializable]
public class Constante : MonoBehaviour {
	public virtual void Start(){
		
	}
	
	public virtual void Update(){
		Vector3 pos = gameObject.transform.position;
		pos.z=0;
		gameObject.transform.position=pos;
	}
}
