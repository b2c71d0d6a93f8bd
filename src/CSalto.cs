using UnityEngine;

[System.Serializable]
public class CSalto : MonoBehaviour {
	private GUIText red {
		get { return GetComponent<GUIText>(); }
	}
	
	public virtual void Start(){
		// Same 800x480 design-size scaling as the other counters; font size uses integer division
		// and drops any fraction.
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
		// Refreshed every frame from ANIMA.CSalto.
		red.text = ANIMA.CSalto.ToString();
	}
}
