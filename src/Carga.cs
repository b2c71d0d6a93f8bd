/*
 * Loads a scene chosen by ANIMA.Salvado when another script raises ANIMA.Carga. Update clears the
 * flag and starts carg. For a Salvado value from 0 to 26, carg raises ANIMA.Cargar and
 * ANIMA.Texto, activates the matching Cargando entry, waits a tenth of a second, clears ANIMA.Back
 * and loads the scene. It then resets the fade and text flags.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Carga : MonoBehaviour {
	/// <summary>
	/// Indexed by the save value: Salvado n activates entry n, so a Salvado of 26 needs at least 27
	/// entries here.
	/// </summary>
	public GameObject[] Cargando;
	
	public virtual void Start(){
	}
	
	public virtual void Update(){
		if(ANIMA.Carga){
			// The flag is cleared before the coroutine starts, so the next frame does not launch a
			// second load for the same request.
			ANIMA.Carga=false;
			StartCoroutine(carg());
		}
	}
	
	public virtual IEnumerator carg(){
		// Cargar is raised before the checks and is not cleared here, even when Salvado matches
		// none of 0 to 26.
		ANIMA.Cargar=true;
		// Each Salvado value maps to one scene name. For example, 0 loads A, 2 loads 000, 10 loads
		// C and 13 loads Bif. Names do not follow the number in every case.
		if(ANIMA.Salvado==0){
 			ANIMA.Texto = true;
 			Cargando[0].SetActive(true);
 			// The wait yields for at least one frame, which gives the loading screen activated
 			// just above a chance to render before the load call.
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("A");
 		}if(ANIMA.Salvado==1){
 			ANIMA.Texto = true;
 			Cargando[1].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("B");
 		}if(ANIMA.Salvado==2){
 			ANIMA.Texto = true;
 			Cargando[2].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("000");
 		}if(ANIMA.Salvado==3){
 			ANIMA.Texto = true;
 			Cargando[3].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("010");
 		}if(ANIMA.Salvado==4){
 			ANIMA.Texto = true;
 			Cargando[4].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("001");
 		}if(ANIMA.Salvado==5){
 			ANIMA.Texto = true;
 			Cargando[5].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("002");
 		}if(ANIMA.Salvado==6){
 			ANIMA.Texto = true;
 			Cargando[6].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("003");
 		}if(ANIMA.Salvado==7){
 			ANIMA.Texto = true;
 			Cargando[7].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("004");
 		}if(ANIMA.Salvado==8){
 			ANIMA.Texto = true;
 			Cargando[8].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("005");
 		}if(ANIMA.Salvado==9){
 			ANIMA.Texto = true;
 			Cargando[9].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("006");
 		}if(ANIMA.Salvado==10){
 			ANIMA.Texto = true;
 			Cargando[10].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("C");
 		}if(ANIMA.Salvado==11){
 			ANIMA.Texto = true;
 			Cargando[11].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("D");
 		}if(ANIMA.Salvado==12){
 			ANIMA.Texto = true;
 			Cargando[12].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("012");
 		}if(ANIMA.Salvado==13){
 			ANIMA.Texto = true;
 			Cargando[13].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("Bif");
 		}if(ANIMA.Salvado==14){
 			ANIMA.Texto = true;
 			Cargando[14].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("014");
 		}if(ANIMA.Salvado==15){
 			ANIMA.Texto = true;
 			Cargando[15].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("015");
 		}if(ANIMA.Salvado==16){
 			ANIMA.Texto = true;
 			Cargando[16].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("016");
 		}if(ANIMA.Salvado==17){
 			ANIMA.Texto = true;
 			Cargando[17].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("017");
 		}if(ANIMA.Salvado==18){
 			ANIMA.Texto = true;
 			Cargando[18].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("018");
 		}if(ANIMA.Salvado==19){
 			ANIMA.Texto = true;
 			Cargando[19].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("019");
 		}if(ANIMA.Salvado==20){
 			ANIMA.Texto = true;
 			Cargando[20].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("020");
 		}if(ANIMA.Salvado==21){
 			ANIMA.Texto = true;
 			Cargando[21].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("021");
 		}if(ANIMA.Salvado==22){
 			ANIMA.Texto = true;
 			Cargando[22].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("022");
 		}if(ANIMA.Salvado==23){
 			ANIMA.Texto = true;
 			Cargando[23].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("023");
 		}if(ANIMA.Salvado==24){
 			ANIMA.Texto = true;
 			Cargando[24].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("024");
 		}if(ANIMA.Salvado==25){
 			ANIMA.Texto = true;
 			Cargando[25].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("025");
 		}if(ANIMA.Salvado==26){
 			ANIMA.Texto = true;
 			Cargando[26].SetActive(true);
 			yield return new WaitForSeconds(0.1f);
 			ANIMA.Back=false;
			Application.LoadLevel("026");
 		}
		
		// When Salvado matches none of 0 to 26, these resets run at once, with no wait, no loading
		// screen and no scene load.
		FADE.FadeIO=1;
		ANIMA.Texto = false;
		ANIMA.TextoElegido=false;
	}
	
}
