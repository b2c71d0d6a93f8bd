/*
 * Writes ANIMA.Tiempo, already a string, into this GUIText each frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MuestraTiempo : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        GetComponent<GUIText>().text = ANIMA.Tiempo;
    }
}
