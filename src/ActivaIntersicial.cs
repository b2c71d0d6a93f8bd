/*
 * Shows object A once, Tiempo seconds after Start, which runs as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class ActivaIntersicial : MonoBehaviour {
public	GameObject A;
public	 float Tiempo;
	
	
public	IEnumerator Start () {
	
	
	
		yield return new WaitForSeconds (Tiempo);
	A.SetActive(true);
	
	
 
	}
	
	public	void Update () {
	
	}
}
