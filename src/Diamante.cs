/*
 * Shows ANIMA.Diamante in a GUIText each frame. Start scales its font size and offsets once from
 * an 800 by 480 layout, so a size of 20 becomes 40 at 1600 wide.
 */
using UnityEngine;

[System.Serializable]
public class Diamante : MonoBehaviour {
	private GUIText texto {
		get { return GetComponent<GUIText>(); }
	}
	
	public virtual void Start(){
		texto.fontSize = Screen.width * texto.fontSize/800;
		
		Vector2 offset = texto.pixelOffset;
		offset.x = offset.x * Screen.width/800;
		texto.pixelOffset = offset;
		
		offset = texto.pixelOffset;
		offset.y = offset.y * Screen.height/480;
		texto.pixelOffset = offset;


	}
	
	public virtual void Update(){
		texto.text = ANIMA.Diamante.ToString();
	}
}
