/*
 * Writes ANIMA.DiamanteTempo into this object's GUIText every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MuestraDiamantes : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        GetComponent<GUIText>().text = ANIMA.DiamanteTempo.ToString();
    }
}
