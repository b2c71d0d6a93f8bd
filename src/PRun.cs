using System;
using UnityEngine;

[System.Serializable]
public class PRun : MonoBehaviour
{
    public virtual void Start()
    {
        // Rescales the font and offset from an 800x480 reference to the current screen.
        GetComponent<GUIText>().fontSize = Screen.width * GetComponent<GUIText>().fontSize / 800;
        float offsetX = GetComponent<GUIText>().pixelOffset.x * Screen.width / 800;
        Vector2 offset = GetComponent<GUIText>().pixelOffset;
        offset.x = offsetX;
        GetComponent<GUIText>().pixelOffset = offset;
        float offsetY = GetComponent<GUIText>().pixelOffset.y * Screen.height / 480;
        offset = GetComponent<GUIText>().pixelOffset;
        offset.y = offsetY;
        GetComponent<GUIText>().pixelOffset = offset;
    }

    public virtual void Update()
    {
        // Shows the run power-up count, updated every frame from ANIMA.
        GetComponent<GUIText>().text = ANIMA.PRun.ToString();
    }
}
