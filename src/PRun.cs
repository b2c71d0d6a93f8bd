/*
 * Shows ANIMA.PRun as text. At start, font size and pixel offset are scaled from an 800x480
 * layout.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PRun : MonoBehaviour
{
    public virtual void Start()
    {
        GetComponent<GUIText>().fontSize = Screen.width * GetComponent<GUIText>().fontSize / 800;
        Vector2 offset = GetComponent<GUIText>().pixelOffset;
        // Offsets are floats, so nothing is truncated: an x offset of 100 at width 1200 becomes
        // 150.
        offset.x = offset.x * Screen.width / 800;
        GetComponent<GUIText>().pixelOffset = offset;
        offset = GetComponent<GUIText>().pixelOffset;
        offset.y = offset.y * Screen.height / 480;
        GetComponent<GUIText>().pixelOffset = offset;
    }

    public virtual void Update()
    {
        GetComponent<GUIText>().text = ANIMA.PRun.ToString();
    }
}
