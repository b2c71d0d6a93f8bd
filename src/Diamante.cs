using UnityEngine;

[System.Serializable]
public class Diamante : MonoBehaviour {
	private GUIText red {
		get { return GetComponent<GUIText>(); }
	}
	
	public virtual void Start(){
		// Scales to the 800x480 design size; font size uses integer division.
		red.fontSize = Screen.width * red.fontSize/(800);
		
		float s1 = (red.pixelOffset.x * Screen.width/(800));
		Vector2 offset = red.pixelOffset;
		offset.x = s1;
		red.pixelOffset = offset;
		
		float s2 = (red.pixelOffset.y * Screen.height/(480));
		offset = red.pixelOffset;
		offset.y = s2;
		red.pixelOffset = offset;


	}
	
	public virtual void Update(){
		// Shows the running ANIMA.Diamante total every frame.
		red.text = ANIMA.Diamante.ToString();
	}
}
