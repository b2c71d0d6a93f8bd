/*
 * At Start, stretches the attached GUITexture's pixel inset from an 800 by 480 design to the
 * actual screen. Each of the four inset fields is multiplied by the screen size on its axis and
 * divided by 800 or 480.
 */
using UnityEngine;

[System.Serializable]
public class af : MonoBehaviour {
	public virtual void Start () {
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
