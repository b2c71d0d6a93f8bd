/*
 * Plays the attached audio 0.4 seconds after it sees ANIMA.MUSICA false, setting the flag before
 * the wait so only one play is queued.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EsperaMusica : MonoBehaviour {
	public virtual void Update(){
		StartCoroutine(espera());
	}
	
	public virtual IEnumerator espera(){
		if(!ANIMA.MUSICA){
			ANIMA.MUSICA = true;
			yield return new WaitForSeconds(0.4f);
				GetComponent<AudioSource>().Play();
		}
	}
}
