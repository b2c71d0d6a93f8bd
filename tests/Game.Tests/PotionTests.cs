/*
 * Checks the three potion pads of a race: each tap takes one potion from its ANIMA stock and turns
 * its UsaPocion effect on once, an empty stock removes its pad, and a running effect blocks
 * another potion. Race builds the player and the pads; Potions is kept separate so a fact can
 * rebuild the pads after reloading scene A. Shown steps the engine one frame at a time with
 * Engine.Frame and looks at the effect's particle object between frames. The roll pad, and what a
 * reload during a roll or an effect leaves behind, are covered too.
 */
using UnityEngine;
using Xunit;

public class PotionTests
{
    // The race's potion pads, their stocks' Botones, the player and the three UsaPocion effects.
    static Botones Race()
    {
        World.Race();
        return Potions();
    }

    static Botones Potions()
    {
        Botones botones = World.Add<Botones>("Botones");
        // The pads sit 100 apart on x, so a tap lands on only one of them.
        botones.BEnergian = World.Pad("BPocionEnergia", 0).gameObject;
        botones.BRun = World.Pad("BPocionRun", 100).gameObject;
        botones.BSalto = World.Pad("BPocionSalto", 200).gameObject;
        // Effect looks these objects up by name, so the names must match the ones passed to
        // Effect.
        foreach (string name in new[] { "Energia", "Run", "Salto" }) World.Add<UsaPocion>(name).Parti = World.Hidden(name + " particulas");
        return botones;
    }

    static GameObject Effect(string name) { return GameObject.Find(name).GetComponent<UsaPocion>().Parti; }

    // Runs the seconds and counts how often the effect came on, from off.
    static int Shown(GameObject effect, float seconds)
    {
        int count = 0;
        bool was = false;
        // The loop runs seconds / World.Frame frames, rounded up when that is not a whole number.
        for (int i = 0; i < seconds / World.Frame; i++)
        {
            Engine.Frame(World.Frame);
            // Only an off-to-on change counts, so an effect that stays on for many frames counts
            // once, and one that blinks counts each time it comes on.
            if (effect.activeSelf && !was) count++;
            was = effect.activeSelf;
        }
        return count;
    }

    [Fact]
    public void EnergyPotionRefillsOnceAndTheNextCanBeTaken()
    {
        Race();
        ANIMA.CEnergia = 2;
        ANIMA.Energia = 100;

        World.Tap("BPocionEnergia", 0);
        // Three seconds cover the whole effect: it comes on once, the energy refills from 100 to
        // 288, one of the two potions is used, and the effect is off again.
        Assert.Equal(1, Shown(Effect("Energia"), 3));
        Assert.Equal(288, ANIMA.Energia);
        Assert.Equal(1, ANIMA.CEnergia);
        Assert.False(Effect("Energia").activeSelf);

        World.Tap("BPocionEnergia", 0);
        Assert.Equal(1, Shown(Effect("Energia"), 3));
        Assert.Equal(0, ANIMA.CEnergia);
        // With the stock at 0 the pad is gone; Find returns null, which is false.
        Assert.False(GameObject.Find("BPocionEnergia"));
    }

    [Fact]
    public void RunAndJumpPotionsShowTheirEffectOnce()
    {
        Race();
        ANIMA.CRun = 1;
        ANIMA.CSalto = 3;

        World.Tap("BPocionRun", 0);
        Assert.Equal(1, Shown(Effect("Run"), 3));
        World.Tap("BPocionSalto", 0);
        Assert.Equal(1, Shown(Effect("Salto"), 3));

        Assert.Equal(0, ANIMA.CRun);
        // The jump stock started at 3, so its pad stays, while the run pad is removed with its
        // last potion.
        Assert.Equal(2, ANIMA.CSalto);
        // Both effect flags are back at 0 once their effects end.
        Assert.Equal(0, ANIMA.RunPocion + ANIMA.SaltoPocion);
        Assert.False(GameObject.Find("BPocionRun"));
        Assert.True(GameObject.Find("BPocionSalto"));
    }

    [Fact]
    public void ARaceLeftByDeathDuringAnEffectLeavesNoLockForTheNext()
    {
        Race();
        ANIMA.CSalto = 1;
        ANIMA.CRun = 1;
        World.Tap("BPocionSalto", 0.2f);
        // Pinchos ends the run during the jump effect, and the menu is loaded within 1.5 s.
        World.Add<Colision>("Pinchos").gameObject.AddComponent<BoxCollider>();
        World.Run(1.5f);
        Assert.Equal("Menu", Application.loadedLevelName);

        // In a new race with new pads the run potion must work, so the jump effect left no lock
        // behind, and no jump effect comes on by itself.
        Application.LoadLevel("A");
        World.Run(World.Frame);
        World.Player();
        Potions();
        World.Tap("BPocionRun", 0);
        Assert.Equal(1, Shown(Effect("Run"), 3));
        Assert.Equal(0, ANIMA.CRun);
        Assert.Equal(0, Shown(Effect("Salto"), 3));
    }

    [Fact]
    public void PotionsTakeNothingFromAnEmptyStockOrDuringAnEffect()
    {
        Joystick energia = Race().BEnergian.GetComponent<Joystick>();
        ANIMA.CRun = 1;
        ANIMA.CSalto = 1;
        // The run pad is held for 0.5 s, so its effect is running when the jump pad is tapped, and
        // the jump stock stays at 1.
        World.Tap("BPocionRun", 0.5f);
        World.Tap("BPocionSalto", 0);
        Assert.Equal(1, ANIMA.CSalto);

        World.Run(2);
        // POCIONES is called directly, with an energy stock this fact never fills, and must not
        // start VitalPocion.
        energia.POCIONES();
        Assert.Equal(0, ANIMA.VitalPocion);
    }

    [Fact]
    public void RollTurnsTheBoxColliderOffUntilItEnds()
    {
        ANIMA player = World.Race();
        BoxCollider box = player.GetComponent<BoxCollider>();
        player.gameObject.AddComponent<Roll>();
        CharacterController rig = player.gameObject.AddComponent<CharacterController>();
        rig.isGrounded = true;
        // The roll pad gets the grounded CharacterController added to the player.
        World.Pad("RightJoystickROll").Rig = rig;

        World.Tap("RightJoystickROll", 0.5f);
        Assert.True(ANIMA.Rolls);
        // During a roll MOV reads 9 and the player's box collider is off.
        Assert.Equal(9, ANIMA.MOV);
        Assert.False(box.enabled);

        // 0.6 s after the half-second hold, the roll has ended and the collider is back on.
        World.Run(0.6f);
        Assert.False(ANIMA.Rolls);
        Assert.True(box.enabled);

        // A race left mid-roll does not start the next one rolling.
        World.Tap("RightJoystickROll", 0.5f);
        Application.LoadLevel("A");
        World.Run(World.Frame);
        box = World.Player().GetComponent<BoxCollider>();
        box.gameObject.AddComponent<Roll>();
        World.Run(World.Frame);
        Assert.False(ANIMA.Rolls);
        Assert.True(box.enabled);
    }
}
