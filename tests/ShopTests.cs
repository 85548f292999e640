/*
 * Runs the shop through button messages on a freshly launched scene and checks coins, ownership
 * flags and which child objects show, with PlayerPrefs as the only store. Each test loops over
 * item kinds in one scene, so state left by one kind stays for the next; the kinds use separate
 * keys. Prices is rebuilt from the live GameManagerScript on every access.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// Each name doubles as the scene object's name and its PlayerPrefs ownership key.
    /// </summary>
    static readonly string[] Bought = { "beard2", "backtatoo2", "chesttatoo2", "gloves2", "groinprotector2" };
    /// <summary>
    /// The order matches Bought, so Prices[kind][1] is the price charged for Bought[kind].
    /// </summary>
    static int[][] Prices => new[] { Manager.Beardprice, Manager.backTatooprice, Manager.chestTatooprice, Manager.glovesprice, Manager.groinprotectorprice };

    [Fact]
    public void BuyingAnItemTakesExactlyItsPriceAndOwnsItWithoutEquipping()
    {
        for (int kind = 0; kind < Bought.Length; kind++)
        {
            // Coins equal to the price exactly, so any overcharge or undercharge leaves a balance
            // other than 0.
            PlayerPrefs.SetInt("TotalCoins", Prices[kind][1]);

            Press(Bought[kind], "selectbuy");

            Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
            Assert.Equal(1, PlayerPrefs.GetInt(Bought[kind]));
            // Bought but not equipped: the select button appears, with selectsprite rather than
            // selectedsprite.
            Assert.False(Shown(Bought[kind] + "/buy"));
            Assert.True(Shown(Bought[kind] + "/select"));
            Assert.True(Shown(Bought[kind] + "/selectsprite"));
            Assert.False(Shown(Bought[kind] + "/selectedsprite"));
        }
    }

    [Fact]
    public void OneCoinShortOrABeltOpensAnOfferAndKeepsTheCoins()
    {
        GamePlayExample offers = GameObject.Find("StaticObject").GetComponent<GamePlayExample>();
        for (int kind = 0; kind < Bought.Length; kind++)
        {
            // Hidden again before each press, so the assert shows this press opened it and not an
            // earlier one.
            offers.unlockallupgradesUI.SetActive(false);
            PlayerPrefs.SetInt("TotalCoins", Prices[kind][1] - 1);

            Press(Bought[kind], "selectbuy");

            Assert.True(offers.unlockallupgradesUI.activeSelf);
            Assert.Equal(Prices[kind][1] - 1, PlayerPrefs.GetInt("TotalCoins"));
            Assert.Equal(0, PlayerPrefs.GetInt(Bought[kind]));
        }

        // Plenty of coins, yet a belt still opens the belt pack offer and is not bought.
        PlayerPrefs.SetInt("TotalCoins", 1000);
        Press("Belt2", "selectbuy");

        Assert.True(offers.beltpackUI.activeSelf);
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Belt2"));
    }

    [Fact]
    public void SelectingAnOwnedItemEquipsIt()
    {
        // The first item of these kinds is owned from launch, which the refresh check at the end
        // relies on.
        Assert.All(new[] { "backtatoo1", "chesttatoo1", "gloves1", "groinprotector1" }, item => Assert.Equal(1, PlayerPrefs.GetInt(item)));
        string[] items = { "beard2", "Belt2", "backtatoo2", "chesttatoo2", "gloves2", "groinprotector2" };
        string[] keys = { "BeardSelected", "BeltSelected", "backTatooSelected", "chestTatooSelected", "glovesSelected", "groinprotectorSelected" };
        for (int kind = 0; kind < items.Length; kind++)
        {
            // Owning is enough for selectbuy to equip; no coins are set.
            PlayerPrefs.SetInt(items[kind], 1);

            Press(items[kind], "selectbuy");

            Assert.Equal(1, PlayerPrefs.GetInt(keys[kind]));
            Assert.True(Shown(items[kind] + "/selectedsprite"));
            Assert.False(Shown(items[kind] + "/selectsprite"));
        }

        // Gloves and groin protectors refresh every frame: the one equipped before changes too.
        Engine.Frame(1 / 60f);
        Assert.True(Shown("gloves1/selectsprite"));
        Assert.False(Shown("gloves1/selectedsprite"));
        Assert.True(Shown("groinprotector1/selectsprite"));
    }

    [Fact]
    public void LookingAtAnItemOffersAVideoOnlyWhenItIsUnownedAndNotABelt()
    {
        string[] methods = { "OnSelectbeard", "OnSelectbackTatoo", "OnSelectchestTatoo", "OnSelectgloves", "OnSelectgroinprotector" };
        for (int kind = 0; kind < Bought.Length; kind++)
        {
            // Cleared each time so a leftover shown button cannot pass the assert.
            Manager.watchavideobutton.SetActive(false);

            Press(Bought[kind], methods[kind]);

            Assert.Equal(Bought[kind], GameManagerScript.currentitemName);
            Assert.True(Manager.watchavideobutton.activeSelf);
        }

        // An owned item hides the video button.
        Press("gloves1", "OnSelectgloves");
        Assert.Equal("gloves1", GameManagerScript.currentitemName);
        Assert.False(Manager.watchavideobutton.activeSelf);

        // Shown first so the belt press must hide it itself.
        Manager.watchavideobutton.SetActive(true);
        Press("Belt2", "OnSelectBelt");
        Assert.Equal("Belt2", GameManagerScript.currentitemName);
        Assert.False(Manager.watchavideobutton.activeSelf);
    }

    [Fact]
    public void WatchingAVideoUnlocksTheItemLookedAt()
    {
        Press("backtatoo2", "OnSelectbackTatoo");

        // The reward goes to the item last looked at, here backtatoo2 from OnSelectbackTatoo.
        Press("StaticObject", "freecoins");

        Assert.Equal(1, PlayerPrefs.GetInt("backtatoo2"));
        Assert.True(Shown("backtatoo2/select"));
        Assert.True(Shown("backtatoo1/select"));
        Assert.False(Manager.watchavideobutton.activeSelf);
    }

    [Fact]
    public void AVideoCountsDownTheViewsOwedAndOnlyFreecoinsRewards()
    {
        Press("chesttatoo2", "OnSelectchestTatoo");
        // Two views owed, so one video brings it to 1 without unlocking.
        PlayerPrefs.SetInt("watchavideochesttatoo2", 2);

        Press("StaticObject", "freecoins");

        Assert.Equal(1, PlayerPrefs.GetInt("watchavideochesttatoo2"));
        Assert.Equal(0, PlayerPrefs.GetInt("chesttatoo2"));
        Assert.True(Manager.watchavideobutton.activeSelf);

        // Even with no views owed, Loadads grants nothing; only freecoins rewards.
        PlayerPrefs.SetInt("watchavideochesttatoo2", 0);
        Press("StaticObject", "Loadads");
        Assert.Equal(0, PlayerPrefs.GetInt("chesttatoo2"));
    }
}
