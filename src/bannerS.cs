using UnityEngine;

[System.Serializable]
public class bannerS : MonoBehaviour {

	private bool Pulsa;

	public string WEB;

	// Update is called once per frame
	public void Update () {

		bool gb= true;

		// Outside the demo edition the banner removes itself on its first frame.
		if (!ANIMA.Demo)
			Destroy (gameObject);

		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase==TouchPhase.Stationary || Input.GetTouch (0).phase==TouchPhase.Moved) {
				Vector2 Te = Input.GetTouch (0).position;
				
				if(Te.x >= GetComponent<GUITexture>().pixelInset.x)
				if(Te.x <= GetComponent<GUITexture>().pixelInset.xMax)
				if(Te.y >= GetComponent<GUITexture>().pixelInset.y)
				if(Te.y <= GetComponent<GUITexture>().pixelInset.yMax){

						// The page opens once per touch, on its first frame inside the rect.
						if (Pulsa != gb) Application.OpenURL(WEB);
						Pulsa = true;
						
					}
			}
		}



		// The banner dims to 0.25 alpha only while exactly one touch is down and it was pressed;
		// otherwise it returns to full alpha, and clears ANIMA.MOV when a press ends.
		if(Input.touchCount == 1 && Pulsa ==gb) {

			float alpha = 0.25f;
			Color myColor = GetComponent<GUITexture>().color;
			myColor.a = alpha;
			GetComponent<GUITexture>().color = myColor;
		}
		
		else {
			
			int alpha =1;
			Color myColor = GetComponent<GUITexture>().color;
			myColor.a = alpha;
			GetComponent<GUITexture>().color = myColor;

			if (Pulsa == gb) ANIMA.MOV = 0;
			Pulsa = false;
		}



	}
}
