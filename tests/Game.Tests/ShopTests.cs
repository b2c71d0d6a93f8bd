/*
 * Tests the shop's purchase pads against ANIMA's static counters. Each case builds a fresh "TND"
 * scene through World, sets coins and diamonds, then buys by tapping a pad or calling its Compra
 * directly. It checks the stock raised, the currency left, and whether the pad's own sound or
 * Sonido1 plays.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    // The shop scene: the packs' pads and the Sonido1 sound of a failed purchase.
    static AudioSource Shop(params string[] packs)
    {
        World.Reset("TND");
        AudioSource sonido1 = World.Add<AudioSource>("Sonido1");
        // Pads are 100 pixels wide and start 100 pixels apart, so a tap at a pad's middle hits
        // only that pad: x 50 for the first, 150 for the second.
        for (int i = 0; i < packs.Length; i++) World.Pad(packs[i], 100 * i);
        World.Run(World.Frame);
        return sonido1;
    }

    [Fact]
    public void TappingAPackTakesItsPriceOrPlaysSonido1()
    {
        AudioSource sonido1 = Shop("1PV", "2PV");
        // 100 coins pays for 1PV at 50. The 50 left is short of 2PV's 130, so the second tap
        // fails.
        ANIMA.Coin = 100;

        World.Tap("1PV");
        Assert.Equal(50, ANIMA.Coin);
        Assert.Equal(1, ANIMA.CEnergia);
        Assert.True(GameObject.Find("1PV").GetComponent<AudioSource>().isPlaying);
        Assert.False(sonido1.isPlaying);

        World.Tap("2PV");
        Assert.Equal(50, ANIMA.Coin);
        Assert.Equal(1, ANIMA.CEnergia);
        Assert.True(sonido1.isPlaying);
    }

    [Fact]
    public void EachPackHasItsPriceAndStock()
    {
        // pack, coins, diamonds, the stock it raises, by how much
        object[][] packs =
        {
            new object[] { "1PV", 50, 0, "CEnergia", 1 }, new object[] { "2PV", 130, 0, "CEnergia", 3 }, new object[] { "3PV", 350, 0, "CEnergia", 10 },
            new object[] { "1PR", 100, 0, "CRun", 1 }, new object[] { "2PR", 250, 0, "CRun", 3 }, new object[] { "3PR", 650, 0, "CRun", 10 },
            new object[] { "1PS", 0, 5, "CSalto", 1 }, new object[] { "2PS", 0, 12, "CSalto", 3 }, new object[] { "3PS", 0, 32, "CSalto", 10 },
            new object[] { "5R", 1200, 50, "PRun", 5 }, new object[] { "5S", 900, 70, "PSalto", 5 }, new object[] { "5E", 300, 25, "PEscudo", 5 },
        };
        foreach (object[] pack in packs)
        {
            int coins = (int)pack[1], diamonds = (int)pack[2];
            AudioSource sonido1 = Shop((string)pack[0]);
            Joystick pad = GameObject.Find((string)pack[0]).GetComponent<Joystick>();
            System.Reflection.FieldInfo stock = typeof(ANIMA).GetField((string)pack[3]);

            // One short of each currency the pack needs takes nothing.
            foreach (bool shortOfCoins in new[] { true, false })
            {
                // Skips a currency the pack doesn't cost. 1PV is tried only one coin short, while
                // 5R is tried once for each currency.
                if ((shortOfCoins ? coins : diamonds) == 0) continue;
                // For 5R, the first pass sets 1199 coins and 50 diamonds, and the second sets 1200
                // coins and 49 diamonds.
                ANIMA.Coin = coins - (shortOfCoins ? 1 : 0);
                ANIMA.Diamante = diamonds - (shortOfCoins ? 0 : 1);
                // Stopping Sonido1 first means isPlaying reflects only this attempt.
                sonido1.Stop();
                pad.Compra();
                Assert.Equal(0, stock.GetValue(null));
                Assert.True(sonido1.isPlaying);
            }

            ANIMA.Coin = coins;
            ANIMA.Diamante = diamonds;
            pad.Compra();
            Assert.Equal(pack[4], stock.GetValue(null));
            // Paying the exact price leaves nothing of either currency.
            Assert.Equal(0, ANIMA.Coin + ANIMA.Diamante);
        }
    }

    [Fact]
    public void AFullStockBuysNothingAndUpdateClampsAnOvershoot()
    {
        Shop("1PR", "3PV");
        ANIMA.Coin = 1000;
        // A stock of 99 counts as full, so no coins are taken.
        ANIMA.CRun = 99;
        GameObject.Find("1PR").GetComponent<Joystick>().Compra();
        Assert.Equal(1000, ANIMA.Coin);

        ANIMA.CEnergia = 95;
        // 3PV takes 350 coins, leaving 650, and lifts CEnergia from 95 to 105. The extra frame's
        // Update brings it back to 99.
        World.Tap("3PV", World.Frame);
        Assert.Equal(650, ANIMA.Coin);
        Assert.Equal(99, ANIMA.CEnergia);
    }
}
