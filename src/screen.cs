/*
 * Each frame activates exactly one of three button objects, picked by the static btn value shared
 * by all instances.
 */
using UnityEngine;

public class screen : MonoBehaviour {

	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	[System.NonSerialized] public static int btn;
	
	public screen () {
	}
	
	public void Start () {
		
	}
	
	public void Update () {
		// A btn outside 0 to 2 matches no branch and leaves the buttons as they were.
		if(btn==0){
			btn1.SetActive(true);
			btn2.SetActive(false);
			btn3.SetActive(false);
		}
		if(btn==1){
			btn1.SetActive(false);
			btn2.SetActive(true);
			btn3.SetActive(false);
		}
		if(btn==2){
			btn1.SetActive(false);
			btn2.SetActive(false);
			btn3.SetActive(true);
		}
	}
	
}
