/*
 * Makes the GUITexture transparent at start and scales its inset from an 800 by 480 layout to the
 * screen. From then on, every Update sets its alpha to 1.
 */
using UnityEngine;

[System.Serializable]
public class Estira : MonoBehaviour {
	public virtual void Start(){
		Color c0 = GetComponent<GUITexture>().color;
		c0.a=0;
		GetComponent<GUITexture>().color=c0;

		Rect r0 = GetComponent<GUITexture>().pixelInset;
		// Each value is scaled on its own. At 1600 by 960, an inset of (50, 40, 100, 20) becomes
		// (100, 80, 200, 40).
		r0.width=Screen.width*r0.width/800;
		GetComponent<GUITexture>().pixelInset=r0;

		Rect r1 = GetComponent<GUITexture>().pixelInset;
		r1.height=Screen.height*r1.height/480;
		GetComponent<GUITexture>().pixelInset=r1;

		Rect r2 = GetComponent<GUITexture>().pixelInset;
		r2.x=r2.x * Screen.width/800;
		GetComponent<GUITexture>().pixelInset=r2;

		Rect r3 = GetComponent<GUITexture>().pixelInset;
		r3.y=r3.y * Screen.height/480;
		GetComponent<GUITexture>().pixelInset=r3;
	}
	
	public virtual void Update(){
		Color c1 = GetComponent<GUITexture>().color;
		c1.a=1;
		GetComponent<GUITexture>().color=c1;
	}
}
