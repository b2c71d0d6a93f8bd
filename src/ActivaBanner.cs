/*
 * Alternates two objects in a loop: after Tiempo show A and hide B, after Tiempo2 swap them, wait
 * Tiempo2 more, then repeat.
 */
using UnityEngine;
using System.Collections;

public class ActivaBanner : MonoBehaviour {
public	GameObject A;
public	GameObject B;	
public	 float Tiempo;
public	 float Tiempo2;
public	int i;
public	bool s;


	
	public	void Start () {
	
	}
	
	public	void Update () {
	
		StartCoroutine (car ());
	}
public	IEnumerator car () {
		// Update starts car every frame; while s is set, each extra start ends at once.
		if (s == false) {
			s = true;


			yield return new WaitForSeconds (Tiempo);
			A.SetActive (true);
			B.SetActive (false);
		
			yield return new WaitForSeconds (Tiempo2);
		
			A.SetActive (false);
			B.SetActive (true);

			yield return new WaitForSeconds (Tiempo2);
			s = false;
		}
	}
}
