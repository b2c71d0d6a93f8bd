// The host's part of the engine, and no more: builds in code the objects that the Menu scene and a
// race hold, runs frames at 60 a second on an 800x480 screen, and taps the buttons named on the
// command line, printing a line after each.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
    const float Frame = 1 / 60f;
    static readonly string[] MenuButtons = { "Comenzar", "Aceptar", "Cancelar", "Diario", "TiendaRunner", "Salir" };
    static string level;

    static void Main(string[] args)
    {
        Screen.width = 800;
        Screen.height = 480;
        Application.loadedLevelName = "Menu";
        Build();
        while (FADE.Alfa > 0) Step();

        foreach (string name in args)
        {
            GameObject button = GameObject.Find(name);
            GUITexture texture = button ? button.GetComponent<GUITexture>() : null;
            if (texture == null)
            {
                Console.WriteLine(name + ": no such button on screen");
                continue;
            }
            Rect inset = texture.pixelInset;
            Vector2 middle = new Vector2(inset.x + inset.width / 2, inset.y + inset.height / 2);
            for (int i = 0; i < 60; i++)
            {
                TouchPhase phase = i == 0 ? TouchPhase.Began : i == 59 ? TouchPhase.Ended : TouchPhase.Stationary;
                Input.touches = new[] { new Touch { position = middle, phase = phase, tapCount = 1 } };
                Step();
            }
            Input.touches = new Touch[0];
            for (int i = 0; i < 120; i++) Step();

            string texts = string.Join(", ", UnityEngine.Object.FindObjectsOfType(typeof(GUIText)).Select(t => t.name + " " + ((GUIText)t).text));
            Console.WriteLine("{0}: level {1}, coins {2}, diamonds {3}, energy {4}, total {5}, texts [{6}]",
                name, Application.loadedLevelName, ANIMA.Coin, ANIMA.Diamante, ANIMA.Energia, ANIMA.total, texts);
            if (Application.quitCalled) break;
        }
    }

    static void Step()
    {
        Engine.Frame(Frame);
        if (Application.loadedLevelName != level) Build();
    }

    // What the loaded scene holds: the Menu, a race (any level that Carga loads), or TT's total.
    static void Build()
    {
        level = Application.loadedLevelName;
        if (level == "Menu")
        {
            Overlay();
            GameObject[] screens = new GameObject[27];
            for (int i = 0; i < screens.Length; i++)
            {
                screens[i] = new GameObject("Cargando" + i);
                screens[i].SetActive(false);
            }
            new GameObject("Carga").AddComponent<Carga>().Cargando = screens;
            for (int i = 0; i < MenuButtons.Length; i++)
            {
                Joystick pad = new GameObject(MenuButtons[i]).AddComponent<Joystick>();
                pad.touchPad = true;
                pad.GetComponent<GUITexture>().pixelInset = new Rect(20 + 130 * i, 40, 120, 60);
                pad.GetComponent<GUITexture>().texture = new Texture();
                pad.gameObject.AddComponent<AudioSource>();
            }
        }
        else if (level == "TT")
        {
            Text("MuestraMonedas").gameObject.AddComponent<MuestraMonedas>();
        }
        else if (level != "SD" && level != "TND")
        {
            GameObject player = new GameObject("Player");
            player.AddComponent<ANIMA>();
            player.AddComponent<BoxCollider>();
            player.AddComponent<CharacterController>().isGrounded = true;
            Prueba forward = new GameObject("Adelante").AddComponent<Prueba>();
            forward.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(1500, 100, 300, 300);
            Pickup<Coin>("Coin", 2).Parti = Particles("Coin");
            Pickup<Dyamond>("Dyamond", 3.5f).Parti = Particles("Dyamond");
            Pickup<LosaControl>("Meta", 5.5f).Parti = Particles("Meta");
            Overlay();
            Text("Monedas").gameObject.AddComponent<Monedas>();
            Text("Diamante").gameObject.AddComponent<Diamante>();
        }
    }

    static void Overlay()
    {
        new GameObject("FADE").AddComponent<GUITexture>().gameObject.AddComponent<FADE>();
    }

    static GUIText Text(string name)
    {
        GUIText text = new GameObject(name).AddComponent<GUIText>();
        text.fontSize = 20;
        return text;
    }

    // A pick-up or tile with a box collider, this far ahead of the player.
    static T Pickup<T>(string name, float ahead) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.AddComponent<BoxCollider>();
        go.transform.position = new Vector3(0, 0, ahead);
        return go.AddComponent<T>();
    }

    static GameObject Particles(string owner)
    {
        GameObject particles = new GameObject(owner + " particles");
        particles.SetActive(false);
        return particles;
    }
}
