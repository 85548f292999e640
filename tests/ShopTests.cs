using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShopTests
{
    [Fact]
    public void BuyingAnItemTakesItsPriceAndOwnsIt()
    {
        PlayerPrefs.DeleteAll();
        Engine.Clear();
        GameManagerScript manager = new GameObject("StaticObject").AddComponent<GameManagerScript>();
        manager.Beardprice = new[] { 50, 100 };
        BeardScript beard = new GameObject("beard2").AddComponent<BeardScript>();
        beard.beardno = 1;
        beard.buy = new GameObject("buy");
        beard.select = new GameObject("select");
        beard.selectsprite = new GameObject("selectsprite");
        beard.selectedsprite = new GameObject("selectedsprite");
        Engine.Frame(1 / 60f);
        PlayerPrefs.SetInt("TotalCoins", 130);

        beard.gameObject.SendMessage("selectbuy");

        Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("beard2"));
        Assert.False(beard.buy.activeSelf);
        Assert.True(beard.select.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("BeardSelected"));
    }
}
