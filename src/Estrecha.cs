/*
 * Rescales the attached GUITexture's pixel inset at Start to the current screen. The width and x
 * scale against an 800-pixel-wide layout, and the height and y against a 480-pixel-high layout.
 */
using UnityEngine;

[System.Serializable]
public class Estrecha : MonoBehaviour {
	public virtual void Start () {
		Rect inset = GetComponent<GUITexture>().pixelInset;
		inset.width = Screen.width * inset.width / 800;
		GetComponent<GUITexture>().pixelInset = inset;
		
		inset = GetComponent<GUITexture>().pixelInset;
		inset.height = Screen.height * inset.height / 480;
		GetComponent<GUITexture>().pixelInset = inset;
		
		inset = GetComponent<GUITexture>().pixelInset;
		// On a 1600 by 960 screen, an inset at x 50 and width 100 becomes x 100 and width 200.
		inset.x = inset.x * Screen.width / 800;
		GetComponent<GUITexture>().pixelInset = inset;
		
		inset = GetComponent<GUITexture>().pixelInset;
		inset.y = inset.y * Screen.height / 480;
		GetComponent<GUITexture>().pixelInset = inset;
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
		
	}
}
