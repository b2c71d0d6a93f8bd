using UnityEngine;

[System.Serializable]
public class Estira : MonoBehaviour {
	public virtual void Start(){
		int s0 = 0;
		Color c0 = GetComponent<GUITexture>().color;
		// Starts fully transparent while the inset is rescaled, so the unscaled layout is never
		// drawn.
		c0.a=s0;
		GetComponent<GUITexture>().color=c0;

		// Width and x scale against 800 pixels and height and y against 480; each change is
		// written back because pixelInset is a copy.
		float s = Screen.width*GetComponent<GUITexture>().pixelInset.width/(800);
		Rect r0 = GetComponent<GUITexture>().pixelInset;
		r0.width=s;
		GetComponent<GUITexture>().pixelInset=r0;

		float s1 = Screen.height*GetComponent<GUITexture>().pixelInset.height/(480);
		Rect r1 = GetComponent<GUITexture>().pixelInset;
		r1.height=s1;
		GetComponent<GUITexture>().pixelInset=r1;

		float s2 = GetComponent<GUITexture>().pixelInset.x * Screen.width/(800);
		Rect r2 = GetComponent<GUITexture>().pixelInset;
		r2.x=s2;
		GetComponent<GUITexture>().pixelInset=r2;

		float s3 = GetComponent<GUITexture>().pixelInset.y * Screen.height/(480);
		Rect r3 = GetComponent<GUITexture>().pixelInset;
		r3.y=s3;
		GetComponent<GUITexture>().pixelInset=r3;
	}
	
	public virtual void Update(){
		// Alpha becomes 1 from the first Update onward and is rewritten every frame.
		int s1 = 1;
		Color c1 = GetComponent<GUITexture>().color;
		c1.a=s1;
		GetComponent<GUITexture>().color=c1;
	}
}
