/*
 * Reacts to the shared ANIMA.Col flag. It plays the attached sound once, then fades the material's
 * red and green from 5 toward 1 by 0.05 per frame, and clears the flag when the fade ends.
 */
using UnityEngine;

[System.Serializable]
public class Col_Orb : MonoBehaviour {
	private float intensidad;
	/// <summary>
	/// The fade starts at 5, and CambiaColor puts it back to 5 when each fade ends.
	/// </summary>
	public Col_Orb() {
		intensidad=5;
	}
	private bool sonando;
	public virtual void Start(){
		
	}
	public virtual void Update(){
		if(ANIMA.Col) this.CambiaColor();
		
		if(ANIMA.Col && !sonando) {
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().Play();
			sonando=true;
		}
	}
	
	public virtual void CambiaColor(){
		Color color = GetComponent<Renderer>().material.color;
		color.g=intensidad;
		GetComponent<Renderer>().material.color=color;
		color = GetComponent<Renderer>().material.color;
		color.r=intensidad;
		GetComponent<Renderer>().material.color=color;
		intensidad-=0.05f;
		// Starting from 5, the fade ends after about 80 frames, with the last colour written near
		// 1.05. Clearing sonando lets the next ANIMA.Col play the sound again.
		if(!(intensidad>1)){
			intensidad=5;
			ANIMA.Col=false;
			sonando=false;
		}
	}
}
