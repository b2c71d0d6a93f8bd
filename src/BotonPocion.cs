/*
 * Shows ANIMA.CEnergia in a GUIText whose font size and offset are scaled from an 800 by 480
 * layout: size 20 becomes 40 at width 1600.
 */
using UnityEngine;

public class BotonPocion : MonoBehaviour {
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
