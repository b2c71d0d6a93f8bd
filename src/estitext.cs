/*
 * At start, scales the attached GUIText's font size and pixel offset from an 800 by 480 layout to
 * the current screen size.
 */
using UnityEngine;

public class estitext : MonoBehaviour {

	public estitext () {
	}
	
	public void Start () {
		// Integer math: size 20 on a 1600-wide screen gives 40, fractions are dropped.
		gameObject.GetComponent<GUIText>().fontSize = (Screen.width*gameObject.GetComponent<GUIText>().fontSize)/800;
		Vector2 offset = gameObject.GetComponent<GUIText>().pixelOffset;
		offset.x = (offset.x*Screen.width)/800;gameObject.GetComponent<GUIText>().pixelOffset = offset;
		offset = gameObject.GetComponent<GUIText>().pixelOffset;
		// The vertical offset scales by screen height against 480, not by width.
		offset.y = (offset.y*Screen.height)/480;gameObject.GetComponent<GUIText>().pixelOffset = offset;
	}
	
}
