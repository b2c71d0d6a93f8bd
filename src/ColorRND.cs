/*
 * Picks a random integer when it starts, and its Update is empty.
 */
using UnityEngine;

[System.Serializable]
public class ColorRND : MonoBehaviour {
	public virtual void Start(){
		// With int arguments the upper bound is excluded, so i is 0 or 1.
		int i = Random.Range(0,2);
	}
	
	public virtual void Update(){
		
	}
}
