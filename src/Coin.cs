using UnityEngine;

[System.Serializable]
public class Coin : MonoBehaviour {
	private GameObject Person;
	private bool Cogida;
	public GameObject Parti;
	
	public virtual void Start(){
		Person = GameObject.Find("Player");
	}
	
	public virtual void OnTriggerStay(Collider other){
		// Matches the player by name only, so any collider named like the player counts.
		if(other.name==Person.name && !Cogida) {
			Cogida = true;
			Parti.SetActive(true);
			ANIMA.Coin++;
			ANIMA.CoinTempo++;
			// The destroy waits for the end of the frame, and OnTriggerStay may come again before
			// it; Cogida keeps the coin from counting twice.
			GameObject.Destroy(gameObject);
		}
	}
}
