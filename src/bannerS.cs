using UnityEngine;

[System.Serializable]
public class bannerS : MonoBehaviour {

	private bool Pulsa;

	public string WEB;

	// Update is called once per frame
	public void Update () {

		// Outside the demo edition the banner removes itself on its first frame.
		if (!ANIMA.Demo)
			Destroy (gameObject);

		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase==TouchPhase.Stationary || Input.GetTouch (0).phase==TouchPhase.Moved) {
				Vector2 touchPosition = Input.GetTouch (0).position;
				
				if(touchPosition.x >= GetComponent<GUITexture>().pixelInset.x)
				if(touchPosition.x <= GetComponent<GUITexture>().pixelInset.xMax)
				if(touchPosition.y >= GetComponent<GUITexture>().pixelInset.y)
				if(touchPosition.y <= GetComponent<GUITexture>().pixelInset.yMax){

						// The page opens once per touch, on its first frame inside the rect.
						if (!Pulsa) Application.OpenURL(WEB);
						Pulsa = true;
						
					}
			}
		}



		// The banner dims to 0.25 alpha only while exactly one touch is down and it was pressed;
		// otherwise it returns to full alpha, and clears ANIMA.MOV when a press ends.
		if(Input.touchCount == 1 && Pulsa) {

			Color myColor = GetComponent<GUITexture>().color;
			myColor.a = 0.25f;
			GetComponent<GUITexture>().color = myColor;
		}
		
		else {
			
			Color myColor = GetComponent<GUITexture>().color;
			myColor.a = 1;
			GetComponent<GUITexture>().color = myColor;

			if (Pulsa) ANIMA.MOV = 0;
			Pulsa = false;
		}



	}
}
