using UnityEngine;
using System.Collections;

/// <summary>
/// The player's script. Its static fields are the game's shared state, read and written by the
/// other scripts.
/// </summary>
[System.Serializable]
public class ANIMA : MonoBehaviour {

	public static bool Action;
	public static bool Atras;
	public static bool Back;
	public static bool Carga;
	public static bool Cargar;
	public static bool Col;
	public static bool Comenzar;
	public static bool Demo;
	public static bool MUSICA;
	public static bool Muerte;
	public static bool NoPoteri;
	public static bool Parar;
	public static bool Pausar;
	public static bool Reint;
	public static bool Reset;
	public static bool Rolls;
	public static bool Salvar;
	public static bool Texto;
	public static bool TextoElegido;

	public static int CEnergia;
	public static int CRun;
	public static int CSalto;
	public static int Coin;
	public static int CoinTempo;
	public static int Diamante;
	public static int DiamanteTempo;
	public static int MOV;
	public static int PEscudo;
	public static int PRun;
	public static int PSalto;
	public static int RunPocion;
	public static int SaltoPocion;
	public static int Salvado;
	public static int VitalPocion;
	public static int total;

	// 288 is the full energy bar.
	public static float Energia = 288;
	public static float EnegiaTempo;

	// One entry per level slot, 0 to 26 as Carga loads them; 1 marks a finished level.
	public static int[] Escenas = new int[27];

	public static string Tiempo;

	private bool Vital;
	private bool Rodando;
	private float Segundos;

	// A race begins here. One left during a potion's effect or a roll ended it before their
	// coroutines did, so their locks are cleared.
	public void Start () {
		NoPoteri = false;
		RunPocion = SaltoPocion = VitalPocion = 0;
		Rolls = false;
	}

	// The race's time, on scaled time so that a pause stops it, as "m:ss".
	public void Update () {
		Segundos += Time.deltaTime;
		Tiempo = (int) Segundos / 60 + ":" + ((int) Segundos % 60).ToString ("00");
	}

	// Col_Orb has no trigger of its own: touching an orb sets Col, which makes it flash.
	public void OnTriggerStay (Collider other) {
		if (other.GetComponent<Col_Orb> () != null) Col = true;
	}

	// After every Update, so that a potion's 2 s start no later than UsaPocion shows it: an energy
	// potion is back at 0 before UsaPocion's effect ends and could start it again.
	public void LateUpdate () {
		// A taken run or jump potion (1) starts its effect (2), which UsaPocion shows for 2 s.
		if (RunPocion == 1) {
			RunPocion = 2;
			StartCoroutine (Espera (2, () => RunPocion = 0));
		}
		if (SaltoPocion == 1) {
			SaltoPocion = 2;
			StartCoroutine (Espera (2, () => SaltoPocion = 0));
		}
		// An energy potion refills the bar at once and stays 1 while UsaPocion shows it; at 0 the
		// next one can be taken.
		if (VitalPocion == 1 && !Vital) {
			Vital = true;
			Energia = 288;
			StartCoroutine (Espera (2, () => { VitalPocion = 0; Vital = false; }));
		}
		// A roll lasts one second.
		if (Rolls && !Rodando) {
			Rodando = true;
			StartCoroutine (Espera (1, () => { Rolls = false; Rodando = false; }));
		}
	}

	public IEnumerator Espera (float tiempo, System.Action fin) {
		yield return new WaitForSeconds (tiempo);
		fin ();
	}
}
