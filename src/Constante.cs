using UnityEngine;

[System.Serializable]
public class Constante : MonoBehaviour {
	public virtual void Start(){
		
	}
	
	public virtual void Update(){
		int s2 = 0;
		Vector3 pos = gameObject.transform.position;
		// Forces depth to 0 every frame.
		pos.z=s2;
		gameObject.transform.position=pos;
	}
}
