/*
 * Component whose Start and Update are empty, so attaching it adds no behaviour.
 */
using UnityEngine;

public class resolución : MonoBehaviour {

	public resolución () {
	}

	public void Start () {

	}

	public void Update () {

	}

}
