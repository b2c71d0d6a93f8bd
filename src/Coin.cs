using UnityEngine;

[System.Serializable]
public class Coin : MonoBehaviour {
	private GameObject Person;
	public GameObject Parti;
	
	public virtual void Start(){
		Person = GameObject.Find("Player");
	}
	
	public virtual void OnTriggerStay(Collider other){
		// Matches the player by name only, so any collider named like the player counts.
		if(other.name==Person.name) {
			Parti.SetActive(true);
			ANIMA.Coin++;
			ANIMA.CoinTempo++;
			// Destroying the coin stops further OnTriggerStay calls and prevents double counting.
			GameObject.Destroy(gameObject);
		}
	}
}
