/*
 * Shows ANIMA.PEscudo as text. At start, font size and pixel offset are scaled from an 800x480
 * layout.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PEscudo : MonoBehaviour
{
    public virtual void Start()
    {
        GetComponent<GUIText>().fontSize = Screen.width * GetComponent<GUIText>().fontSize / 800;
        Vector2 offset = GetComponent<GUIText>().pixelOffset;
        offset.x = offset.x * Screen.width / 800;
        GetComponent<GUIText>().pixelOffset = offset;
        offset = GetComponent<GUIText>().pixelOffset;
        // Offsets are floats, so nothing is truncated: a y offset of 40 at height 720 becomes 60.
        offset.y = offset.y * Screen.height / 480;
        GetComponent<GUIText>().pixelOffset = offset;
    }

    public virtual void Update()
    {
        GetComponent<GUIText>().text = ANIMA.PEscudo.ToString();
    }
}
