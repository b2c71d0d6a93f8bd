/*
 * Declares a component whose Update does nothing.
 */
using UnityEngine;

public class Boton : MonoBehaviour {

	public	void Update () {
		

	}
}
