/*
 * Shows an energy bar. Start scales the GUITexture inset from an 800 by 480 layout and stores the
 * scaled width.
 */
using UnityEngine;

[System.Serializable]
public class Enegía : MonoBehaviour {
	public float a;

	public virtual void Start(){
		Rect r1 = GetComponent<GUITexture>().pixelInset;
		r1.width=Screen.width*r1.width/800;
		GetComponent<GUITexture>().pixelInset=r1;

		Rect r2 = GetComponent<GUITexture>().pixelInset;
		r2.height=Screen.height*r2.height/480;
		GetComponent<GUITexture>().pixelInset=r2;

		Rect r3 = GetComponent<GUITexture>().pixelInset;
		r3.x=r3.x * Screen.width/800;
		GetComponent<GUITexture>().pixelInset=r3;

		Rect r4 = GetComponent<GUITexture>().pixelInset;
		r4.y=r4.y * Screen.height/480;
		GetComponent<GUITexture>().pixelInset=r4;

		// a is the full-bar width. With a at 200 and Energia at 144, the bar is 200*144/288 = 100
		// wide. Nothing caps Energia at 288.
		a = GetComponent<GUITexture>().pixelInset.width;
	}

	public virtual void Update(){
		// Negative energy is clamped to 0 in the shared value itself, so other readers of
		// ANIMA.Energia also see 0.
		if(ANIMA.Energia<=0) ANIMA.Energia=0;

		Rect r1 = GetComponent<GUITexture>().pixelInset;
		r1.width=a*ANIMA.Energia/288;
		GetComponent<GUITexture>().pixelInset=r1;
	}
}
