/*
 * Shows ANIMA.CSalto in a GUIText each frame, after Start scales its font size and pixel offset
 * once from an 800 by 480 layout to the current screen.
 */
using UnityEngine;

[System.Serializable]
public class CSalto : MonoBehaviour {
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
		texto.text = ANIMA.CSalto.ToString();
	}
}
