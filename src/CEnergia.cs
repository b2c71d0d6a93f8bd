/*
 * Shows ANIMA.CEnergia each frame, with the GUIText's font size and offset scaled from an 800 by
 * 480 layout to the screen.
 */
using UnityEngine;

public class CEnergia : MonoBehaviour {

	public	void Start () {
		GetComponent<GUIText>().fontSize = Screen.width * GetComponent<GUIText>().fontSize / 800;
		Vector2 offset = GetComponent<GUIText>().pixelOffset;
		offset.x= offset.x * Screen.width / 800;
		offset.y= offset.y * Screen.height / 480;
		GetComponent<GUIText>().pixelOffset = offset;
	}
	
	public	void Update () {
		GetComponent<GUIText>().text = ANIMA.CEnergia.ToString();
	}
}
