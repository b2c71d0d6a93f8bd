/*
 * Each frame hides the run, jump and energy buttons whose ANIMA counter is zero or below, and
 * shows the rest.
 */
using UnityEngine;

public class Botones : MonoBehaviour {
	public	GameObject BRun;
	public	GameObject BSalto;
	public	GameObject BEnergian;
	public	void Update () {
		
		if (ANIMA.CRun <= 0)BRun.SetActive(false);
		else BRun.SetActive(true);
		if (ANIMA.CEnergia <= 0)BEnergian.SetActive(false);
		else BEnergian.SetActive(true);
		if (ANIMA.CSalto <= 0)BSalto.SetActive(false);
		else BSalto.SetActive(true);
	}
}
