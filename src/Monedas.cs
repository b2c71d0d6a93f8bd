/*
 * Shows the coin count ANIMA.Coin. At start, font size and pixel offset are scaled from an 800x480
 * layout.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Monedas : MonoBehaviour
{
    public virtual void Start()
    {
        // Integer division truncates: fontSize 20 at width 1280 gives 25600 / 800 = 32.
        GetComponent<GUIText>().fontSize = Screen.width * GetComponent<GUIText>().fontSize / 800;
        Vector2 offset = GetComponent<GUIText>().pixelOffset;
        offset.x = offset.x * Screen.width / 800;
        GetComponent<GUIText>().pixelOffset = offset;
        offset = GetComponent<GUIText>().pixelOffset;
        offset.y = offset.y * Screen.height / 480;
        GetComponent<GUIText>().pixelOffset = offset;
    }

    public virtual void Update()
    {
        GetComponent<GUIText>().text = ANIMA.Coin.ToString();
    }
}
