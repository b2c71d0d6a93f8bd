/*
 * Overwrites the shared overlay opacity FADE.Alfa with Fade every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class FadeControl : MonoBehaviour
{
    public float Fade;

    public virtual void Update()
    {
        FADE.Alfa = Fade;
    }
}
