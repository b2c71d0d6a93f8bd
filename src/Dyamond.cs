using UnityEngine;

[System.Serializable]
public class Dyamond : MonoBehaviour {
	private GameObject Person;
	private bool Cogido;
	public GameObject Parti;
	
	public virtual void Start(){
		Person = GameObject.Find("Player");
	}
	
	public virtual void OnTriggerStay(Collider other){
		// Matches the player by name only; Cogido makes it count once, as the destroy waits for
		// the end of the frame.
		if(other.name==Person.name && !Cogido) {
			Cogido = true;
			Parti.SetActive(true);
			ANIMA.Diamante++;
			ANIMA.DiamanteTempo++;
			GameObject.Destroy(gameObject);
		}
	}
}
