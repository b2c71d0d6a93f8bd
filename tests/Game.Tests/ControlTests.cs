using UnityEngine;
using Xunit;

public class ControlTests
{
    const TouchPhase Moved = TouchPhase.Moved, Ended = TouchPhase.Ended;

    // A stick: a Joystick that is no touch pad, its inset at 100,100, 100 wide and high.
    static Joystick Stick()
    {
        Joystick stick = World.Add<Joystick>("LeftJoystick");
        stick.GetComponent<GUITexture>().pixelInset = new Rect(100, 100, 100, 100);
        return stick;
    }

    [Fact]
    public void StickFollowsTheDragAndPadDimsWhilePressed()
    {
        World.Reset("A");
        Joystick stick = Stick();
        Joystick pad = World.Pad("Pad", 400);
        GUITexture padTexture = pad.GetComponent<GUITexture>();

        World.Hold(World.At(150, 150), World.At(450, 50, finger: 1));
        World.Hold(World.At(175, 125, Moved), World.At(450, 50, Moved, 1));
        Assert.Equal(new Vector2(0.5f, -0.5f), stick.position);
        Assert.Equal(0.25f, padTexture.color.a);
        Assert.Equal(new Rect(405, 5, 90, 90), padTexture.pixelInset);

        World.Hold(World.At(900, 125, Moved), World.At(500, 100, Moved, 1));
        Assert.Equal(new Vector2(1, -0.5f), stick.position);
        Assert.Equal(new Vector2(1, 1), pad.position);

        World.Hold(World.At(900, 125, Ended), World.At(500, 100, Ended, 1));
        Assert.Equal(Vector2.zero, stick.position);
        Assert.Equal(0.5f, padTexture.color.a);
        Assert.Equal(new Rect(400, 0, 100, 100), padTexture.pixelInset);
    }

    [Fact]
    public void DeadZoneZeroesSmallDragsAndNormalizeStretchesTheRest()
    {
        World.Reset("A");
        Joystick stick = Stick();
        stick.deadZone = new Vector2(0.2f, 0.2f);
        World.Hold(World.At(150, 150));
        World.Hold(World.At(155, 175, Moved));
        Assert.Equal(new Vector2(0, 0.5f), stick.position);

        stick.normalize = true;
        World.Hold(World.At(155, 175, Moved));
        Assert.Equal(0.375f, stick.position.y, 5);
    }

    [Fact]
    public void TapsWithinATimeWindowCountTogether()
    {
        World.Reset("A");
        Joystick pad = World.Pad("Pad");
        World.Tap("Pad", 0.1f);
        World.Tap("Pad", 0);
        Assert.Equal(2, pad.tapCount);

        World.Run(0.4f);
        Assert.Equal(0, pad.tapCount);
        World.Tap("Pad", 0);
        Assert.Equal(1, pad.tapCount);
    }

    [Fact]
    public void AFingerTakenByAnotherPadIsLetGoAndATouchOutsideEveryPadDoesNothing()
    {
        World.Reset("Menu");
        Joystick left = World.Pad("Izquierda", 0), right = World.Pad("Derecha", 100);
        World.Pad("Comenzar", 200);
        World.Hold(World.At(50, 50));
        Assert.True(left.IsFingerDown());

        World.Hold(World.At(150, 50, Moved));
        Assert.True(right.IsFingerDown());
        Assert.False(left.IsFingerDown());

        World.Hold(World.At(700, 400));
        World.Run(0.5f);
        Assert.False(left.IsFingerDown() || right.IsFingerDown());
        Assert.False(ANIMA.Comenzar);
    }

    [Fact]
    public void HoldingTheForwardButtonMovesThePlayerForward()
    {
        World.Reset("A");
        GameObject player = World.Add<ANIMA>("Player").gameObject;
        Prueba adelante = World.Add<Prueba>("Adelante");
        GUITexture button = adelante.gameObject.AddComponent<GUITexture>();
        button.pixelInset = new Rect(0, 0, 480, 270);

        World.Hold(World.At(100, 60));
        for (int i = 0; i < 60; i++) World.Hold(World.At(100, 60, TouchPhase.Stationary));
        Assert.Equal(6, player.transform.position.z, 3);
        Assert.Equal(1, ANIMA.MOV);
        Assert.Equal(0.25f, button.color.a);

        World.Hold();
        Assert.Equal(0, ANIMA.MOV);
        Assert.Equal(1, button.color.a);
    }
}
