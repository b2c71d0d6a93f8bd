using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds objects as a scene holds them and runs frames through the stand-in's loop at 60 a second.
/// </summary>
static class World
{
    public const float Frame = 1 / 60f;

    // An empty 800x480 level with the scripts' shared state as a new game has it, the fade-in done.
    public static void Reset(string level)
    {
        Engine.Clear();
        Application.loadedLevelName = level;
        Screen.width = 800;
        Screen.height = 480;
        foreach (FieldInfo field in typeof(ANIMA).GetFields(BindingFlags.Public | BindingFlags.Static))
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        ANIMA.Energia = 288;
        ANIMA.Escenas = new int[27];
        FADE.Alfa = 0;
        FADE.FadeIO = 1;
        Conexion.NETs = Conexion.Reini = false;
        screen.btn = 0;
        musica.Sonando = Nodestruir.Sonando = false;
        typeof(Joystick).GetField("enumeratedJoysticks", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
    }

    // A race level with the player, its ANIMA and box collider, at the start.
    public static ANIMA Race()
    {
        Reset("A");
        return Player();
    }

    // The player, its ANIMA and box collider, as a race level holds it.
    public static ANIMA Player()
    {
        ANIMA player = Add<ANIMA>("Player");
        player.gameObject.AddComponent<BoxCollider>();
        return player;
    }

    public static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    public static GameObject Hidden(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    // A Joystick touch pad with its texture and sound, as the menus and the race hold them.
    public static Joystick Pad(string name, float x = 0, float y = 0)
    {
        Joystick pad = Add<Joystick>(name);
        pad.touchPad = true;
        pad.GetComponent<GUITexture>().pixelInset = new Rect(x, y, 100, 100);
        pad.GetComponent<GUITexture>().texture = new Texture();
        pad.gameObject.AddComponent<AudioSource>();
        return pad;
    }

    public static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Frame); i++) Engine.Frame(Frame);
    }

    // One frame with these touches held.
    public static void Hold(params Touch[] touches)
    {
        Input.touches = touches;
        Engine.Frame(Frame);
        Input.touches = new Touch[0];
    }

    public static Touch At(float x, float y, TouchPhase phase = TouchPhase.Began, int finger = 0)
    {
        return new Touch { position = new Vector2(x, y), phase = phase, fingerId = finger };
    }

    // A tap on the middle of the named pad: a touch begins, ends, and frames run for the wait.
    public static void Tap(string name, float wait = 1)
    {
        Rect inset = GameObject.Find(name).GetComponent<GUITexture>().pixelInset;
        float x = inset.x + inset.width / 2, y = inset.y + inset.height / 2;
        Hold(At(x, y));
        Hold(At(x, y, TouchPhase.Ended));
        Run(wait);
    }
}
