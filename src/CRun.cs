using UnityEngine;

[System.Serializable]
public class CRun : MonoBehaviour {
	private GUIText red {
		get { return GetComponent<GUIText>(); }
	}
	
	public virtual void Start(){
		// Font size scales with screen width against an 800-pixel design width, so a 24 font on a
		// 1600-wide screen becomes 48; integer division truncates.
		red.fontSize = Screen.width * red.fontSize/(800);
		
		float s1 = (red.pixelOffset.x * Screen.width/(800));
		Vector2 offset = red.pixelOffset;
		offset.x = s1;
		red.pixelOffset = offset;
		
		// The vertical offset scales against a 480-pixel design height, separately from the
		// horizontal one.
		float s2 = (red.pixelOffset.y * Screen.height/(480));
		offset = red.pixelOffset;
		offset.y = s2;
		red.pixelOffset = offset;
	}
	
	public virtual void Update(){
		// Rewrites the counter every frame, so the display follows ANIMA.CRun with no event
		// needed.
		red.text = ANIMA.CRun.ToString();
	}
}
