/*
 * Drives the daily reward through PlayerPrefs keys and the shown state of its panels. The day
 * index in dailyrewardday picks the Claim object and the amount, and the stored Month and Day
 * decide whether a launch offers the reward or the discount.
 */
using System;
using UnityEngine;
using Xunit;

public class DailyRewardTests : GameTest
{
    static Daily_Reward Daily => GameObject.Find("Daily_Reward").GetComponent<Daily_Reward>();

    [Fact]
    public void TheFirstLaunchOffersTheRewardAndAClaimAddsItsCoins()
    {
        Assert.True(Shown("Spinner"));
        Assert.False(Shown("MainMenu"));
        Assert.False(Shown("discount"));
        // A first launch starts at day index 0, so only Claim1 is on.
        Assert.Equal(new[] { true, false, false, false, false, false, false }, Array.ConvertAll(Daily.Claims, c => c.activeSelf));
        Assert.All(new[] { "Sandbag", "punchbaglift", "WeightLift" }, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));

        Press("Daily_Reward", "Claim_Amount");

        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("dailyrewardday"));
        Assert.All(Daily.Claims, c => Assert.False(c.activeSelf));
        Assert.False(Shown("Spinner"));
        Assert.True(Shown("MainMenu"));

        Press("Daily_Reward", "claimbuttonenable");
        Assert.All(Daily.Claims, c => Assert.False(c.activeSelf));
    }

    [Fact]
    public void ALaterDayOrAnotherMonthOffersTheRewardAndTheSameDayTheDiscount()
    {
        DateTime today = DateTime.UtcNow;
        PlayerPrefs.SetInt("dailyrewardday", 3);
        PlayerPrefs.SetInt("Month", today.Month);
        // Day is set to yesterday in this month, so the launch offers Claim4 for index 3 and
        // stores today.
        PlayerPrefs.SetInt("Day", today.Day - 1);
        PlayerPrefs.SetInt("claimed", 1);
        Launch();
        Assert.True(Shown("Spinner") && Shown("Claim4") && !Shown("discount") && !Shown("MainMenu"));
        Assert.Equal(today.Day, PlayerPrefs.GetInt("Day"));
        Assert.Equal(0, PlayerPrefs.GetInt("claimed"));

        Launch();
        Assert.True(Shown("discount") && !Shown("Spinner") && !Shown("MainMenu") && !Shown("Claim4"));

        // The month after this one, wrapping 12 to 1. The stored Day now equals today but the
        // month differs, so the reward comes back.
        PlayerPrefs.SetInt("Month", today.Month % 12 + 1);
        Launch();
        Assert.True(Shown("Spinner") && Shown("Claim4") && !Shown("discount"));
        Assert.Equal(today.Month, PlayerPrefs.GetInt("Month"));
    }

    [Fact]
    public void TheDayIndexStopsAtTheLastClaim()
    {
        // Index 6 is the last of the seven, so the claim pays claimreward[6], which is 1000, and
        // leaves the index at 6.
        PlayerPrefs.SetInt("dailyrewardday", 6);
        Press("Daily_Reward", "claimbuttonenable");
        Assert.True(Shown("Claim7"));

        Press("Daily_Reward", "Claim_Amount");

        Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(6, PlayerPrefs.GetInt("dailyrewardday"));
    }
}
