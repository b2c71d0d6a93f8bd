/*
 * Checks what happens when the player touches scenery: pickups counted into ANIMA and the GUI
 * counters, the goal that records the level and leads to the TT scene, and deadly objects that end
 * the run. World.Race supplies the player, and Ahead places boxed objects along z, so moving the
 * player along z decides what it touches. Objects with a Parti field get a hidden particle object,
 * which each fact expects to become active on contact.
 */
using UnityEngine;
using Xunit;

public class PickupTests
{
    // Something with a box collider this far ahead of the player, and its hidden particle object.
    static T Ahead<T>(string name, float z) where T : Component, new()
    {
        T thing = World.Add<T>(name);
        thing.gameObject.AddComponent<BoxCollider>();
        thing.transform.position = new Vector3(0, 0, z);
        // GetField returns null for types with no public Parti field, so the ?. skips them instead
        // of throwing.
        thing.GetType().GetField("Parti")?.SetValue(thing, World.Hidden(name + " particulas"));
        return thing;
    }

    /// <summary>
    /// The cast is unchecked, so this is only called on objects whose Parti field Ahead filled.
    /// </summary>
    static GameObject Parti(Component thing) { return (GameObject)thing.GetType().GetField("Parti").GetValue(thing); }

    static GUIText Text<T>(string name) where T : Component, new()
    {
        GUIText text = World.Add<GUIText>(name);
        text.gameObject.AddComponent<T>();
        return text;
    }

    [Fact]
    public void PlayerRunningIntoPickupsCountsEachOnce()
    {
        ANIMA player = World.Race();
        Coin coin = Ahead<Coin>("Coin", 3);
        Dyamond dyamond = Ahead<Dyamond>("Dyamond", 3);
        VitalPocion vital = Ahead<VitalPocion>("VitalPocion", 3);
        GUIText monedas = Text<Monedas>("Monedas"), diamante = Text<Diamante>("Diamante"), diamantes = Text<Diamantes>("Diamantes");
        ANIMA.Energia = 50;
        World.Run(0.1f);
        Assert.Equal("0", monedas.text);

        // At z 2.5 the player overlaps all three pickups at z 3; the 0.1 s spans several frames,
        // yet each pickup must count only once.
        player.transform.position = new Vector3(0, 0, 2.5f);
        World.Run(0.1f);

        Assert.Equal(1, ANIMA.Coin);
        Assert.Equal(1, ANIMA.CoinTempo);
        Assert.Equal(1, ANIMA.Diamante);
        Assert.Equal(1, ANIMA.DiamanteTempo);
        Assert.Equal(288, ANIMA.Energia);
        foreach (Component pickup in new Component[] { coin, dyamond, vital })
        {
            Assert.True(Parti(pickup).activeSelf);
            // A destroyed Unity object compares as false, so each pickup must be gone.
            Assert.False(pickup);
        }
        Assert.Equal("1", monedas.text);
        Assert.Equal("1", diamante.text);
        Assert.Equal("1", diamantes.text);
    }

    [Fact]
    public void ReachingTheGoalMarksTheLevelAndShowsTheTotalInTT()
    {
        ANIMA player = World.Race();
        LosaControl goal = Ahead<LosaControl>("Meta", 2);
        // IDEscena 1 must mark Escenas entries 0 and 1 and leave entry 2 at 0.
        goal.IDEscena = 1;
        ANIMA.CoinTempo = 3;
        ANIMA.Coin = 40;
        ANIMA.DiamanteTempo = 2;
        // The 64 s spent before reaching the goal make up most of the time shown later.
        World.Run(64);

        player.transform.position = new Vector3(0, 0, 1.5f);
        World.Run(0.1f);
        Assert.Equal(new[] { 1, 1, 0 }, ANIMA.Escenas[0..3]);
        Assert.True(Parti(goal).activeSelf);
        // Touching the goal starts a fade out, and the TT scene is loaded within the following
        // second.
        Assert.Equal(0, FADE.FadeIO);
        World.Run(1);

        // 288 energy is a bonus of 288 * 100 / 566 / 10, 5 whole coins.
        Assert.Equal(8, ANIMA.total);
        Assert.Equal("TT", Application.loadedLevelName);
        // The display texts are added in the TT scene and read ANIMA's totals on their first
        // frame.
        GUIText total = Text<MuestraMonedas>("Total"), coins = Text<MuestraMonedasT>("Monedas");
        GUIText diamonds = Text<MuestraDiamantes>("Diamantes"), time = Text<MuestraTiempo>("Tiempo");
        World.Run(World.Frame);
        // 64 s, 0.1 s on the goal and the 1 s fade.
        Assert.Equal(new[] { "8", "40", "2", "1:05" }, new[] { total.text, coins.text, diamonds.text, time.text });
    }

    [Fact]
    public void TouchingADeadlyObjectEndsTheRunBackInTheMenu()
    {
        World.Race();
        Ahead<Colision>("Pinchos", 0);
        Persigue chaser = Ahead<Persigue>("Centinela", -5);
        chaser.Velocidad = 3;
        chaser.transform.rotation = Quaternion.Euler(0, 90, 0);
        World.Pad("Volver");
        ANIMA.Coin = 10;

        // Within 0.5 s the spikes have drained the energy and started the fade out, but Muerte is
        // set only by 1.05 s.
        World.Run(0.5f);
        Assert.Equal(0, ANIMA.Energia);
        Assert.Equal(0, FADE.FadeIO);
        Assert.False(ANIMA.Muerte);
        World.Run(0.55f);
        Assert.True(ANIMA.Muerte);
        // Once Muerte is set, the chaser must stay where it stopped.
        Vector3 stopped = chaser.transform.position;
        World.Run(0.2f);
        Assert.Equal(stopped, chaser.transform.position);

        // About 1.45 s after the touch the menu is loaded, with the coins cleared and the energy
        // refilled.
        World.Run(0.4f);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(0, ANIMA.Coin);
        Assert.Equal(288, ANIMA.Energia);
    }
}
