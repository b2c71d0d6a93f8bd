/*
 * Drives a full-screen fade overlay. Its opacity lives in static fields that other scripts set.
 * Each frame Update stretches the GUITexture to the screen and applies Alfa. It then steps Alfa
 * toward 0 when FadeIO is 1, or toward 1 when FadeIO is 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class FADE : MonoBehaviour
{
    [System.NonSerialized] public static int ACTIVO;
    public float Tiempo;

    public FADE()
    {
        this.Tiempo = 0.09f;
    }

    [System.NonSerialized] public static float Alfa = 1;
    /// <summary>
    /// Any FadeIO value other than 0 or 1 leaves Alfa wherever it is.
    /// </summary>
    [System.NonSerialized] public static int FadeIO = 1;

    public virtual void Start()
    {
        UnityEngine.AudioListener.volume = 1f;
    }

    public virtual void Update()
    {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width;
        GetComponent<GUITexture>().pixelInset = inset;
        inset = GetComponent<GUITexture>().pixelInset;
        inset.height = Screen.height;
        GetComponent<GUITexture>().pixelInset = inset;
        Color color = GetComponent<GUITexture>().color;
        color.a = Alfa;
        GetComponent<GUITexture>().color = color;
        if (FadeIO == 1) FadeIN();
        if (FadeIO == 0) FadeOUT();
    }

    public virtual void FadeOUT()
    {
        // At 0.02 per frame, a full fade from 0 to 1 takes 50 frames before the clamp holds it at
        // 1.
        Alfa += 0.02f;
        if (!(Alfa <= 1)) Alfa = 1;
    }

    public virtual void FadeIN()
    {
        UnityEngine.AudioListener.volume = 1f;
        Alfa -= 0.02f;
        if (!(Alfa >= 0)) Alfa = 0;
    }
}
