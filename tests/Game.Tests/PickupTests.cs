using UnityEngine;
using Xunit;

public class PickupTests
{
    [Fact]
    public void PlayerRunningIntoCoinCountsItOnce()
    {
        World.Reset("A");
        ANIMA player = World.Add<ANIMA>("Player");
        player.gameObject.AddComponent<BoxCollider>();
        GameObject parti = World.Hidden("Particulas");
        Coin coin = World.Add<Coin>("Coin");
        coin.Parti = parti;
        coin.gameObject.AddComponent<BoxCollider>();
        coin.transform.position = new Vector3(0, 0, 3);
        GUIText monedas = World.Add<GUIText>("Monedas");
        monedas.gameObject.AddComponent<Monedas>();
        World.Run(0.1f);
        Assert.Equal("0", monedas.text);

        player.transform.position = new Vector3(0, 0, 2.5f);
        World.Run(0.1f);

        Assert.Equal(1, ANIMA.Coin);
        Assert.Equal(1, ANIMA.CoinTempo);
        Assert.True(parti.activeSelf);
        Assert.False(coin);
        Assert.Equal("1", monedas.text);
    }
}
