/*
 * A touch button that moves the player. At start its GUITexture rect is rescaled from a 1920x1080
 * layout. Each frame, a first touch held or moving inside the rect pushes the Player forward along
 * its local z at 6 units per second, sets ANIMA.MOV to 1 and dims the button. Otherwise the button
 * is restored to full alpha and MOV is reset to 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Prueba : MonoBehaviour
{
    private bool Pulsa;
    private Transform Person;

    public virtual void Start()
    {
        Person = GameObject.Find("Player").transform;
        Rect inset = GetComponent<GUITexture>().pixelInset;
        // Example: width 200 on a 960-pixel-wide screen becomes 960 * 200 / 1920 = 100.
        inset.width = Screen.width * inset.width / 1920;
        GetComponent<GUITexture>().pixelInset = inset;
        inset = GetComponent<GUITexture>().pixelInset;
        inset.height = Screen.height * inset.height / 1080;
        GetComponent<GUITexture>().pixelInset = inset;
        inset = GetComponent<GUITexture>().pixelInset;
        inset.x = inset.x * Screen.width / 1920;
        GetComponent<GUITexture>().pixelInset = inset;
        inset = GetComponent<GUITexture>().pixelInset;
        inset.y = inset.y * Screen.height / 1080;
        GetComponent<GUITexture>().pixelInset = inset;
    }

    public virtual void Update()
    {
        Vector2 touchPosition;
        if (Input.touchCount > 0)
            if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                touchPosition = Input.GetTouch(0).position;
                // Only touch 0 is tested, and points on the rect edges count as inside.
                if (!(touchPosition.x < GetComponent<GUITexture>().pixelInset.x))
                    if (!(touchPosition.x > GetComponent<GUITexture>().pixelInset.xMax))
                        if (!(touchPosition.y < GetComponent<GUITexture>().pixelInset.y))
                            if (!(touchPosition.y > GetComponent<GUITexture>().pixelInset.yMax))
                            {
                                Pulsa = true;
                                ANIMA.MOV = 1;
                                Person.Translate(0f, 0f, Time.deltaTime * 6);
                            }
            }

        // Once Pulsa is set, the dimmed look and MOV of 1 persist while exactly one touch stays
        // down, even if it slides off the rect. A release or a second touch clears both.
        if (Input.touchCount == 1 && Pulsa)
        {
            Color pressedColor = GetComponent<GUITexture>().color;
            pressedColor.a = 0.25f;
            GetComponent<GUITexture>().color = pressedColor;
            return;
        }
        Color releasedColor = GetComponent<GUITexture>().color;
        releasedColor.a = 1f;
        GetComponent<GUITexture>().color = releasedColor;
        Pulsa = false;
        ANIMA.MOV = 0;
    }
}
