/*
 * Holds a public DistanciaObj reference; its Start, Update and Main bodies are empty.
 */
using UnityEngine;

[System.Serializable]
public class MiniMap : MonoBehaviour {
	
	private float X;
	private float Y;
	
	public GameObject DistanciaObj;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
		
	}
}
