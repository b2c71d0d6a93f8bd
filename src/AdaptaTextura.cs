/*
 * Scales the GUITexture's pixel inset from an 800 by 480 layout to the screen: width 100 becomes
 * 200 at width 1600.
 */
using UnityEngine;

public class AdaptaTextura : MonoBehaviour {

	public	void Start () {
		Rect inset = GetComponent<GUITexture>().pixelInset;
		inset.width= Screen.width * inset.width / 800;
		inset.height= Screen.height * inset.height / 480;
		
		inset.x= inset.x * Screen.width / 800;
		inset.y= inset.y * Screen.height / 480;
		GetComponent<GUITexture>().pixelInset = inset;
	
	}
	
	public	void Update () {
	
	}
}
