/*
 * Scales the attached GUIText from an 800 by 480 layout to the screen at Start. Each frame after
 * that, it clears the text while ANIMA.Texto is false. When ANIMA.Texto is true and
 * ANIMA.TextoElegido is still false, it sets that flag and starts lectura, which shows one of
 * seven random tips.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EstiraTexto : MonoBehaviour {
	
	private int i;
	
	public virtual void Start () {
		// fontSize is an int, so this division truncates: a size of 15 on a 1024-wide screen gives
		// 15360 / 800 = 19.
		GetComponent<GUIText>().fontSize = Screen.width * GetComponent<GUIText>().fontSize / 800;
		
		Vector2 offset = GetComponent<GUIText>().pixelOffset;
		offset.x = offset.x * Screen.width / 800;
		GetComponent<GUIText>().pixelOffset = offset;
		
		offset = GetComponent<GUIText>().pixelOffset;
		offset.y = offset.y * Screen.height / 480;
		GetComponent<GUIText>().pixelOffset = offset;
	}
	
	public virtual void Update () {
		if(!ANIMA.Texto) GetComponent<GUIText>().text = "";
		else
		{
			// ANIMA.TextoElegido stays true once set here, so while tips stay enabled only one tip
			// is chosen, not one per frame.
			if(!ANIMA.TextoElegido)
			{
				ANIMA.TextoElegido = true;
				StartCoroutine(lectura());
			}
		}
	}
	
	public virtual IEnumerator lectura () {
		// The int overload of Random.Range excludes its upper bound, so i is 0 to 6, one value per
		// tip below.
		i = UnityEngine.Random.Range(0,7);
		
		if(i == 0) GetComponent<GUIText>().text = "Consigue pociones ROJAS para incrementar la velocidad unos segundos.";
		if(i == 1) GetComponent<GUIText>().text = "Consigue pociones VERDES para incrementar la altura de los saltos unos segundos.";
		if(i == 2) GetComponent<GUIText>().text = "Consigue pociones AZULES para recuperar la energia por completo.";
		if(i == 3) GetComponent<GUIText>().text = "Las Monedas y los Diamantes los puedes vender en la Tienda Runner para obtener MEJORAS.";
		if(i == 4) GetComponent<GUIText>().text = "Llega a la Meta con el máximo de energía, obtendrás más monedas extras.";
		if(i == 5) GetComponent<GUIText>().text = "Cada POCIÓN que compres, podrás usarla cuando quieras durante la carrera.";
		if(i == 6) GetComponent<GUIText>().text = "Corre sin mirar atrás antes de que te de caza el CENTINELA de cada Nivel.";
		
		yield return new WaitForSeconds(5);
	}
	
	public virtual void Main () {
		
	}
}
