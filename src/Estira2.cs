/*
 * Rescales the attached GUITexture's pixel inset once, at Start, from an 800 by 480 layout to the
 * current screen. Width and x scale by Screen.width / 800, and height and y scale by Screen.height
 * / 480.
 */
using UnityEngine;

[System.Serializable]
public class Estira2 : MonoBehaviour {
	public virtual void Update () {
	
	}
	
	public virtual void Start () {
		// pixelInset is a Rect struct, so each field is changed on a copy that must be assigned
		// back.
		Rect inset = GetComponent<GUITexture>().pixelInset;
		inset.width = Screen.width * inset.width / 800;
		GetComponent<GUITexture>().pixelInset = inset;
		
		inset = GetComponent<GUITexture>().pixelInset;
		inset.height = Screen.height * inset.height / 480;
		GetComponent<GUITexture>().pixelInset = inset;
		
		inset = GetComponent<GUITexture>().pixelInset;
		inset.x = inset.x * Screen.width / 800;
		GetComponent<GUITexture>().pixelInset = inset;
		
		inset = GetComponent<GUITexture>().pixelInset;
		inset.y = inset.y * Screen.height / 480;
		GetComponent<GUITexture>().pixelInset = inset;
	}
	
	public virtual void Main () {
		
	}
}
