using UnityEngine;

public class estitext : MonoBehaviour {

	public estitext () {
	}
	
	public void Start () {
		// Font size and offsets assume an 800x480 reference layout; integer math truncates, e.g.
		// size 20 at width 1280 gives 32.
		gameObject.GetComponent<GUIText>().fontSize = (Screen.width*gameObject.GetComponent<GUIText>().fontSize)/800;
		float offset = (gameObject.GetComponent<GUIText>().pixelOffset.x*Screen.width)/800;
		Vector2 b = gameObject.GetComponent<GUIText>().pixelOffset;
		// Vector2 is a struct, so the offset must be copied, changed and assigned back.
		b.x = offset;gameObject.GetComponent<GUIText>().pixelOffset = b;
		float offset2 = (gameObject.GetComponent<GUIText>().pixelOffset.y*Screen.height)/480;
		Vector2 c = gameObject.GetComponent<GUIText>().pixelOffset;
		c.y = offset2;gameObject.GetComponent<GUIText>().pixelOffset = c;
	}
	
}
