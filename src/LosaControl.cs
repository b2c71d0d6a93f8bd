using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LosaControl : MonoBehaviour
{
    private GameObject Person;
    private bool Llega;
    public int IDEscena;
    public GameObject Parti;

    public virtual void Start()
    {
        Person = GameObject.Find("Player");
    }

    /// <summary>
    /// The player is matched by name against the object named Player found at Start. Only the
    /// first touch counts, though the player stays on the tile for many physics steps.
    /// </summary>
    public virtual IEnumerator OnTriggerStay(Collider other)
    {
        if (other.name == Person.name && !Llega)
        {
            Llega = true;
            ANIMA.EnegiaTempo = ANIMA.Energia;
            ANIMA.Escenas[IDEscena] = 1;
            // Finishing scene 1 also marks scene 0 as done.
            if (IDEscena == 1) ANIMA.Escenas[0] = 1;
            Parti.SetActive(true);
            FADE.FadeIO = 0;
            if (Conexion.NETs == true) ANIMA.Salvar = true;
            ANIMA.Carga = false;
            // Gives the fade-out one second before the next level loads.
            yield return new WaitForSeconds(1f);
            ANIMA.EnegiaTempo = ANIMA.Energia;
            // Worked example: Energia 566 adds 566*100/566/10 = 10 to CoinTempo.
            ANIMA.total = (int)(ANIMA.CoinTempo + ANIMA.EnegiaTempo * 100 / 566 / 10);
            UnityEngine.Application.LoadLevel("TT");
            FADE.FadeIO = 1;
        }
    }
}
