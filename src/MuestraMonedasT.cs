/*
 * Writes ANIMA.Coin into this object's GUIText on every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MuestraMonedasT : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        GetComponent<GUIText>().text = ANIMA.Coin.ToString();
    }
}
