using System;
using UnityEngine;

/// <summary>
/// The pixel range that a stick's inset may move within; Joystick sets it at Start.
/// </summary>
[Serializable]
public class Boundary
{
    public Vector2 min;
    public Vector2 max;
}
