/*
 * Plays its audio and keeps the object across scene loads; static Sonando limits this to the first
 * instance to update.
 */
using UnityEngine;

public class Nodestruir : MonoBehaviour {
	static public	bool Sonando;


	
	public	void Start () {
	
	}
	
	
	public	void Update () {
		if (Sonando == false) {
			gameObject.GetComponent<AudioSource>().Play();
			DontDestroyOnLoad(this.gameObject);
			Sonando= true;
		}
	} 
}
