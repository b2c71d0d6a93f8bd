/*
 * Checks the game's on-screen layer through a simulated World: the fade overlay, resolution
 * scaling of GUI textures and texts, the energy bar's width, and the follow camera with its
 * oblique near plane. Each fact starts with World.Reset on a scene name, then adds objects and
 * advances time with World.Run before asserting. Inset and Text author every scaled element at the
 * same base values, so one expected value covers a whole array of scripts.
 */
using UnityEngine;
using Xunit;

public class DisplayTests
{
    // An object whose GUITexture inset is authored at 10,20, 100x50, with the script T.
    static GUITexture Inset<T>() where T : Component, new()
    {
        // The GUITexture is added before the script T, so the inset is already authored when the
        // script first runs.
        GUITexture texture = World.Add<GUITexture>(typeof(T).Name);
        texture.pixelInset = new Rect(10, 20, 100, 50);
        texture.gameObject.AddComponent<T>();
        return texture;
    }

    // An object whose GUIText is authored at size 20, offset 10,20, with the script T.
    static GUIText Text<T>() where T : Component, new()
    {
        GUIText text = World.Add<GUIText>(typeof(T).Name);
        text.fontSize = 20;
        text.pixelOffset = new Vector2(10, 20);
        text.gameObject.AddComponent<T>();
        return text;
    }

    [Fact]
    public void FadeCoversTheScreenAndStepsItsAlphaWithinZeroAndOne()
    {
        World.Reset("Menu");
        GUITexture overlay = World.Add<FADE>("FADE").gameObject.AddComponent<GUITexture>();
        FADE.Alfa = 1;
        // Ten frames take Alfa from 1 to 0.8, a step of 0.02 per frame, and stretch the overlay's
        // inset to 0,0,800,480.
        World.Run(10 * World.Frame);
        Assert.Equal(new Rect(0, 0, 800, 480), overlay.pixelInset);
        Assert.Equal(0.8f, FADE.Alfa, 4);

        // A further second would step past zero, but Alfa and the overlay's alpha must both stop
        // at 0.
        World.Run(1);
        Assert.Equal(0, FADE.Alfa);
        Assert.Equal(0, overlay.color.a);
        // FadeIO 0 reverses the direction, and within a second Alfa is held at 1 rather than going
        // above it.
        FADE.FadeIO = 0;
        World.Run(1);
        Assert.Equal(1, FADE.Alfa);

        // FadeControl must set Alfa to its Fade value within one frame.
        World.Add<FadeControl>("FadeControl").Fade = 0.5f;
        World.Run(World.Frame);
        Assert.Equal(0.5f, FADE.Alfa);
    }

    [Fact]
    public void LayoutScalesFrom800x480AndTheForwardButtonFrom1920x1080()
    {
        World.Reset("A");
        // 1600x960 is twice 800x480, so an inset authored at 10,20,100x50 must become
        // 20,40,200x100, and font size 20 with offset 10,20 must become 40 with offset 20,40.
        Screen.width = 1600;
        Screen.height = 960;
        World.Add<ANIMA>("Player");
        GUITexture[] insets = { Inset<AdaptaTextura>(), Inset<af>(), Inset<Estira>(), Inset<Estira2>(), Inset<Estrecha>(), Inset<Enegía>(), Inset<Joystick>() };
        GUIText[] texts = { Text<estitext>(), Text<EstiraTexto>(), Text<Monedas>(), Text<Diamante>(), Text<Diamantes>(), Text<CEnergia>(), Text<CRun>(),
            Text<CSalto>(), Text<BotonPocion>(), Text<BotonPocion2>(), Text<BotonPocion3>(), Text<PEscudo>(), Text<PRun>() };
        // The forward button scales from 1920x1080 instead: x by 1600/1920 and y by 960/1080, so
        // 96,108,960,540 becomes 80,96,800,480.
        GUITexture forward = World.Add<GUITexture>("Adelante");
        forward.pixelInset = new Rect(96, 108, 960, 540);
        forward.gameObject.AddComponent<Prueba>();
        World.Run(World.Frame);

        foreach (GUITexture inset in insets) Assert.Equal(new Rect(20, 40, 200, 100), inset.pixelInset);
        Assert.Equal(1, insets[2].color.a);
        foreach (GUIText text in texts)
        {
            Assert.Equal(40, text.fontSize);
            Assert.Equal(new Vector2(20, 40), text.pixelOffset);
        }
        Assert.Equal(new Rect(80, 96, 800, 480), forward.pixelInset);
    }

    [Fact]
    public void EnergyBarIsAsWideAsTheEnergyAndNeverNegative()
    {
        World.Reset("A");
        GUITexture bar = World.Add<GUITexture>("Energia");
        bar.pixelInset = new Rect(0, 0, 200, 20);
        bar.gameObject.AddComponent<Enegía>();
        // From an authored width of 200, energy 144 must give a bar 100 wide.
        ANIMA.Energia = 144;
        World.Run(World.Frame);
        Assert.Equal(100, bar.pixelInset.width);

        // Negative energy must be clamped to 0 in ANIMA itself, and the bar then shrinks to width
        // 0.
        ANIMA.Energia = -5;
        World.Run(World.Frame);
        Assert.Equal(0, ANIMA.Energia);
        Assert.Equal(0, bar.pixelInset.width);
    }

    [Fact]
    public void CameraEasesToItsTargetAndTakesTheGivenNearPlane()
    {
        World.Reset("A");
        SmoothFollow2D follow = World.Add<SmoothFollow2D>("Camara");
        follow.transform.position = new Vector3(0, 0, -10);
        follow.target = new GameObject("Player").transform;
        follow.target.position = new Vector3(10, 5, 3);
        Camera camera = follow.gameObject.AddComponent<Camera>();
        ObliqueNear oblique = follow.gameObject.AddComponent<ObliqueNear>();
        oblique.plane = new GameObject("Agua").transform;
        oblique.plane.position = new Vector3(0, -2, 0);
        World.Run(World.Frame);
        // After one frame the camera has covered only part of the way toward x 10, so it eases
        // rather than jumps.
        Assert.InRange(follow.transform.position.x, 0.01f, 1);

        // Two more seconds bring it within 0.01 of the target's x and y, while z stays at -10
        // instead of moving to the target's 3.
        World.Run(2);
        Assert.Equal(10, follow.transform.position.x, 2);
        Assert.Equal(5, follow.transform.position.y, 2);
        Assert.Equal(-10, follow.transform.position.z);

        // A point on the plane lies on the near plane: depth -1 after the divide.
        foreach (float y in new[] { -2f, -1f })
        {
            // The point goes to camera space and then to clip space; at y -2 its depth after
            // dividing by w must be -1, and at y -1 it must not be.
            Vector3 point = camera.worldToCameraMatrix.MultiplyPoint(new Vector3(12, y, 5));
            Vector4 clip = camera.projectionMatrix * new Vector4(point.x, point.y, point.z, 1);
            Assert.Equal(y == -2, System.Math.Abs(clip.z / clip.w + 1) < 1e-3);
        }
    }
}
