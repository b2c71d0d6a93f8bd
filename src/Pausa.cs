/*
 * Shows the Fondo, Abandonar and Continuar objects while ANIMA.Pausar is true and hides them
 * otherwise. The state is re-applied every frame so it follows the flag.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Pausa : MonoBehaviour
{
    public GameObject Fondo;
    public GameObject Abandonar;
    public GameObject Continuar;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (ANIMA.Pausar == true)
        {
            Continuar.SetActive(true);
            Abandonar.SetActive(true);
            Fondo.SetActive(true);
            return;
        }
        Abandonar.SetActive(false);
        Continuar.SetActive(false);
        Fondo.SetActive(false);
    }
}
