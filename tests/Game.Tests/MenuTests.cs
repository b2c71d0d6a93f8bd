/*
 * Drives the main menu and the loading path: the menu pads, the Carga loading screens, save points
 * and the retry pad. Menu builds a fresh Menu scene and returns its 27 hidden loading screens, so
 * a fact can see which one Carga shows; a fact that loads another scene calls it again before its
 * next step. Slot numbers tie the tables together: SaveMapsEachSavePointToItsSlot fixes the order
 * of the save names, CargaLoadsEachSlotsScene fixes the scene for each index, and
 * SavePointLoadsItsSlotsLevel walks Save3 through both, to slot 5 and scene "002".
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    // The Menu scene: the fade overlay, Carga with its 27 loading screens and the menu's pads.
    static GameObject[] Menu()
    {
        World.Reset("Menu");
        World.Add<FADE>("FADE").gameObject.AddComponent<GUITexture>();
        GameObject[] screens = new GameObject[27];
        for (int i = 0; i < screens.Length; i++) screens[i] = World.Hidden("Cargando" + i);
        World.Add<Carga>("Carga").Cargando = screens;
        string[] pads = { "Comenzar", "Cancelar", "Aceptar", "Diario", "TiendaRunner", "Salir", "Save3", "Reintentar" };
        // The pads sit in one row: i % 8 gives x from 0 to 700, and i / 8 is 0 for all eight
        // names, so y is 0.
        for (int i = 0; i < pads.Length; i++) World.Pad(pads[i], 100 * (i % 8), 100 * (i / 8));
        return screens;
    }

    [Fact]
    public void MenuButtonsActOnceTheFadeInHasEnded()
    {
        Menu();
        FADE.Alfa = 1;
        // With Alfa at 1 the fade-in is still running, so this Comenzar tap must not register.
        World.Tap("Comenzar", 0.3f);
        Assert.False(ANIMA.Comenzar);
        // Within 0.6 s the fade-in has ended and Alfa reads 0.
        World.Run(0.6f);
        Assert.Equal(0, FADE.Alfa);

        World.Tap("Comenzar", 0.3f);
        Assert.True(ANIMA.Comenzar);
        // While Comenzar is set, Diario must not leave the Menu scene.
        World.Tap("Diario");
        Assert.Equal("Menu", Application.loadedLevelName);
        World.Tap("Cancelar", 0.2f);
        Assert.False(ANIMA.Comenzar);

        // Aceptar starts a fade out (FadeIO 0) without setting Carga at once; scene A loads within
        // the next 0.5 s.
        World.Tap("Aceptar", 0.3f);
        Assert.Equal(0, FADE.FadeIO);
        Assert.False(ANIMA.Carga);
        World.Run(0.5f);
        Assert.Equal("A", Application.loadedLevelName);

        foreach (string[] go in new[] { new[] { "Diario", "SD" }, new[] { "TiendaRunner", "TND" } })
        {
            // Each of these pads loads another scene, so the menu is rebuilt before each one.
            Menu();
            World.Tap(go[0]);
            Assert.Equal(go[1], Application.loadedLevelName);
        }
        Menu();
        World.Tap("Salir");
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void SavePointLoadsItsSlotsLevel()
    {
        GameObject[] screens = Menu();
        World.Tap("Save3");

        // Save3 is slot 5, so loading screen 5 is shown while its neighbour stays hidden, and
        // scene "002" is loaded.
        Assert.Equal(5, ANIMA.Salvado);
        Assert.True(screens[5].activeSelf);
        Assert.False(screens[4].activeSelf);
        Assert.Equal("002", Application.loadedLevelName);
    }

    [Fact]
    public void RetryReloadsTheLevelWithTheRunsCountersCleared()
    {
        World.Reset("A");
        // The pad is kept so the test can check that the reload destroyed it.
        Joystick retry = World.Pad("Reintentar");
        ANIMA.Salvado = 3;
        ANIMA.CoinTempo = 5;
        ANIMA.DiamanteTempo = 2;
        ANIMA.EnegiaTempo = 100;
        ANIMA.Energia = 40;

        World.Tap("Reintentar");

        Assert.False(retry);
        Assert.Equal("A", Application.loadedLevelName);
        // Salvado survives the retry, while the run's counters go back to 0 and the energy refills
        // to 288.
        Assert.Equal(3, ANIMA.Salvado);
        Assert.Equal(0, ANIMA.CoinTempo + ANIMA.DiamanteTempo + ANIMA.EnegiaTempo);
        Assert.Equal(288, ANIMA.Energia);
    }

    [Fact]
    public void SaveMapsEachSavePointToItsSlot()
    {
        string[] names = { "SaveA", "SaveB", "Save1.1", "Save1.2", "Save2", "Save3", "Save4", "Save5", "Save6", "Save7", "SaveC", "SaveD",
            "Save12Francia", "SaveBif", "Save13Aztecas", "SaveAANewYork", "Save14Sevilla", "SaveBBEspacio1", "SaveCCEspacio2", "SaveMarte1", "SaveMarte2",
            "SavePlaneta1", "SavePlaneta2", "SaveMazmorra", "SaveHielo", "SaveBosque", "SaveX" };
        World.Reset("Menu");
        for (int slot = 0; slot < names.Length; slot++)
        {
            // Setting -1 first keeps a slot left by the previous name from passing the check.
            ANIMA.Salvado = -1;
            // Save is an enumerator; a single MoveNext runs it to its first yield, and by then the
            // slot must already be set.
            World.Pad(names[slot]).Save().MoveNext();
            Assert.Equal(slot, ANIMA.Salvado);
        }
    }

    [Fact]
    public void CargaLoadsEachSlotsScene()
    {
        string[] scenes = { "A", "B", "000", "010", "001", "002", "003", "004", "005", "006", "C", "D", "012", "Bif",
            "014", "015", "016", "017", "018", "019", "020", "021", "022", "023", "024", "025", "026" };
        for (int slot = 0; slot < scenes.Length; slot++)
        {
            // A fresh menu for each slot, because every pass loads another scene.
            GameObject[] screens = Menu();
            ANIMA.Salvado = slot;
            ANIMA.Carga = true;
            World.Run(0.2f);
            Assert.True(screens[slot].activeSelf);
            Assert.Equal(scenes[slot], Application.loadedLevelName);
        }
    }

    [Fact]
    public void LoadingShowsOneTipWhileTipsAreOn()
    {
        World.Reset("Menu");
        GUIText tip = World.Add<GUIText>("Tip");
        tip.text = "old";
        tip.gameObject.AddComponent<EstiraTexto>();
        World.Run(0.1f);
        // With ANIMA.Texto off, the tip is emptied, even of the text authored on it.
        Assert.Equal("", tip.text);

        ANIMA.Texto = true;
        World.Run(0.1f);
        // Once tips are on, a non-empty tip is shown and stays the same over the next second
        // instead of being replaced.
        string shown = tip.text;
        World.Run(1);
        Assert.NotEqual("", shown);
        Assert.Equal(shown, tip.text);

        ANIMA.Texto = false;
        World.Run(0.1f);
        Assert.Equal("", tip.text);
    }
}
