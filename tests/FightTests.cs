/*
 * Runs the fight on the built scene frame by frame and checks EnemyScript through what it prints,
 * which panels are shown, and the statics it shares with PlayerScript and GameManagerScript. The
 * tests rely on a fixed schedule. The first punch comes 5 s after the start, then one every
 * attackspeed seconds, set from the opponent index in bands of five. A knockout leads to the fade
 * and then the referee. Times are checked a tenth or two of a second on either side, because
 * Program.Wait runs whole frames.
 */
using UnityEngine;
using Xunit;

public class FightTests : GameTest
{
    // Runs frames until the knockout, at most a minute.
    static void WaitForKnockout()
    {
        // Stops on the frame that sets Matchover, so later waits count from the knockout.
        for (int frame = 0; frame < 3600 && !GameManagerScript.Matchover; frame++)
        {
            Engine.Frame(1 / 60f);
        }
        Assert.True(GameManagerScript.Matchover);
    }

    [Fact]
    public void TheEnemyLooksAsTheEnemyKeysSay()
    {
        EnemySelected look = GameObject.Find("Enemy").GetComponent<EnemySelected>();
        foreach (string key in new[] { "Enemybeardselected", "Enemyhairselected", "Enemymoustacheselected", "Enemygolvesselected",
            "Enemyskinselected", "Enemyhaircolor", "Enemymoustachecolor", "Enemybeardcolor", "Enemyshoesselected",
            "EnemybackTatooSelected", "EnemychestTatooSelected", "EnemyshoulderTatooSelected", "EnemyTrunkSelected" })
        {
            PlayerPrefs.SetInt(key, 1);
        }

        Engine.Frame(1 / 60f);

        Assert.True(Shown("Enemybeard2") && Shown("Enemyhair2") && Shown("Enemymoustache2"));
        Assert.False(Shown("Enemybeard1") || Shown("Enemyhair1") || Shown("Enemymoustache1"));
        Assert.Same(look.glovesTexture[1], look.gloves.mainTexture);
        Assert.Same(look.shoes_tex[1], look.shoes.mainTexture);
        Assert.Same(look.backtatoo_tex[1], look.backtatoo_mat.mainTexture);
        Assert.Same(look.chesttatoo_tex[1], look.chesttatoo_mat.mainTexture);
        Assert.Same(look.shouldertatoo_tex[1], look.shouldertatoo_mat.mainTexture);
        Assert.Same(look.shouldertatoo_tex[1], look.leftshoulder_mat.mainTexture);
        Assert.Same(look.trunk_tex[1], look.trunk_mat.mainTexture);
        Assert.All(look.skin, skin => Assert.Equal(look.skincolor[1], skin.color));
        Assert.Equal(look.haircolor[1], look.hair.color);
        Assert.Equal(look.moustachecolor[1], look.moustache.color);
        Assert.Equal(look.beardcolor[1], look.beard.color);
    }

    [Fact]
    public void TheEnemyPunchesFiveSecondsAfterStartThenEveryAttackspeed()
    {
        // Index 6 falls in the band 6 to 10, so attackspeed is 2 and the second punch comes at 7
        // s. At 4.9 + 0.2 + 1 + 0.8 = 6.9 s there is one punch, and at 7.1 s there are two.
        EnemySelectionScript.enemyindex = 6;
        Program.Wait(4.9f);
        Assert.Equal(0, Printed("Enemy plays"));

        Program.Wait(0.2f);
        Assert.Equal(1, Printed("Enemy plays"));
        Assert.True(EnemyScript.enemyattacking);
        Assert.Equal(2, Enemy.attackspeed);

        Program.Wait(1);
        Assert.False(EnemyScript.enemyattacking);

        Program.Wait(0.8f);
        Assert.Equal(1, Printed("Enemy plays"));
        Program.Wait(0.2f);
        Assert.Equal(2, Printed("Enemy plays"));
    }

    [Fact]
    public void NoPunchWhileThePlayerAttacksWithItsRegenAtOrUnderHalf()
    {
        Program.Wait(4.9f);
        PlayerScript.playerattacking = true;
        // When the shot comes at 5 s, the enemy still turns to attacking but plays no punch.
        PlayerScript.regenHealth = 0;

        Program.Wait(0.2f);
        Assert.Equal(0, Printed("Enemy plays"));
        Assert.True(EnemyScript.enemyattacking);

        // The loop goes on, and by the next shot the player's regen is back over half.
        Program.Wait(3);
        Assert.Equal(1, Printed("Enemy plays"));
    }

    [Fact]
    public void AttackspeedFollowsTheBandsOfFive()
    {
        // Each pair straddles a band edge: 5 gives 3, 6 to 10 give 2, and each further five takes
        // 0.1 off, down to 1.3 at 41. One frame after the change is enough to pick up the new
        // value.
        int[] edges = { 5, 6, 10, 11, 15, 16, 20, 21, 25, 26, 30, 31, 35, 36, 40, 41 };
        float[] speeds = { 3, 2, 2, 1.9f, 1.9f, 1.8f, 1.8f, 1.7f, 1.7f, 1.6f, 1.6f, 1.5f, 1.5f, 1.4f, 1.4f, 1.3f };
        for (int i = 0; i < edges.Length; i++)
        {
            GameManagerScript.gameplaytype = GameManagerScript.Gameplaytype.Quickplay;
            EnemySelectionScript.enemyindex = edges[i];
            Enemy.attackspeed = 0;
            Engine.Frame(1 / 60f);
            Assert.Equal(speeds[i], Enemy.attackspeed);

            GameManagerScript.gameplaytype = GameManagerScript.Gameplaytype.Carrier;
            EnemySelectionScript.enemyindex = 0;
            PlayerPrefs.SetInt("championship", edges[i]);
            Enemy.attackspeed = 0;
            Engine.Frame(1 / 60f);
            Assert.Equal(speeds[i], Enemy.attackspeed);
        }
    }

    [Fact]
    public void ALandingPunchHurtsThePlayerAndTheBarsEase()
    {
        // The shot comes at 5 s and lands 0.17 s (straight, combo), 0.2 s (rage) or 1.04 s (hook) later.
        Program.Wait(5);
        // 90 frames are 1.5 s, longer than the slowest landing at 1.04 s.
        for (int frame = 0; frame < 90 && Printed("blood") == 0; frame++)
        {
            Engine.Frame(1 / 60f);
        }
        Program.Wait(0.1f);

        // The punch kind decides which of these values the targets take.
        Assert.Contains(PlayerScript.tempHealth, new[] { 0.95f, 0.8f });
        Assert.Contains(PlayerScript.tempRage, new[] { 0.1f, 0.3f });
        Assert.InRange(EnemyScript.regenHealth, 0.7f, 0.91f);
        Assert.Equal(1, Printed("blood(Clone) shown"));
        Assert.Equal(1, Printed("Player plays"));
        Assert.Same(Enemy.punchsound, Enemy.fightsource.clip);
        Assert.Same(Enemy.gethitsound, Enemy.gethitaudiosource.clip);
        // The bars only ease toward their targets, so 0.1 s after the hit Health still lies
        // between its target and 1, and rage lies between 0 and its target.
        Assert.InRange(PlayerScript.Health, PlayerScript.tempHealth + 0.001f, 0.999f);
        Assert.InRange(PlayerScript.ragepower, 0.001f, PlayerScript.tempRage - 0.001f);

        // Going from 0.01 toward -0.1, Health crosses 0 after about 12 frames (0.2 s), so
        // finalpunch is still false after 6 frames.
        PlayerScript.Health = 0.01f;
        PlayerScript.tempHealth = -0.1f;
        Program.Wait(0.1f);
        Assert.False(PlayerScript.finalpunch);
        Program.Wait(1);
        Assert.True(PlayerScript.finalpunch);
    }

    [Fact]
    public void ABlockedPunchOnlySounds()
    {
        // A blocked hook makes no sound, so the enemy punches every 1.3 s and a straight, combo or
        // rage punch is among the shots.
        EnemySelectionScript.enemyindex = 41;
        PlayerScript.defence = true;
        // Over 18.3 s, at 1.3 s apart starting from 5 s, punches come at 5, 6.3 and on up to 18,
        // eleven in all; the first one lands under defence.
        Program.Wait(5.3f);
        PlayerScript.defence = false;
        PlayerScript.block = true;
        Program.Wait(13);

        Assert.Equal(11, Printed("Enemy plays"));
        Assert.Equal(1, PlayerScript.tempHealth);
        Assert.Equal(1, EnemyScript.regenHealth);
        Assert.Equal(0, Printed("Player plays") + Printed("blood"));
        Assert.Same(Enemy.punchsound, Enemy.fightsource.clip);
        Assert.Null(Enemy.gethitaudiosource.clip);
    }

    [Fact]
    public void AKnockoutEndsTheMatchThenFadesAndCallsTheReferee()
    {
        PlayerScript.finalpunch = true;
        WaitForKnockout();

        Assert.True(GameObject.Find("Timer").GetComponent<RoundTimer>().Timeup);
        Assert.Equal(1, Printed("knockout"));
        ClearOutput();
        // The fade comes between 5.8 and 6.1 s after the knockout, and the referee cutscene comes
        // within 5 s after that.
        Program.Wait(5.8f);
        Assert.Equal(0, Printed("Enemy plays"));
        Assert.True(Shown("Player"));

        Program.Wait(0.3f);
        Assert.Equal(1, Printed("blackfade plays fadeinfadeout"));
        Assert.False(Shown("Player"));
        Assert.False(Shown("refreecutscene"));

        Program.Wait(5);
        Assert.True(Shown("refreecutscene"));
        Assert.Equal(1, Manager.FightCount);
    }

    [Fact]
    public void NoKnockoutFromTheComboOrDuringACountdown()
    {
        PlayerScript.finalpunch = true;
        // Called directly, the combo plays Gethit2 on the player but ends no match, even with
        // finalpunch set.
        Enemy.combopunch();
        Assert.False(GameManagerScript.Matchover);
        Assert.Equal(1, Printed("Player plays Gethit2"));

        PlayerScript.countdown = true;
        Program.Wait(20);
        Assert.False(GameManagerScript.Matchover);
        Assert.Equal(0, Printed("knockout"));
    }

    [Fact]
    public void TheRefereeComesTwiceThenTheEnemyWinsAndASecondCallWithinTwoSecondsIsIgnored()
    {
        // The second call, made at once, is dropped, so FightCount stays 1. A call after 2.1 s
        // counts again, and the next one after that shows enemywin without raising the count past
        // 2.
        Enemy.refreecall();
        Enemy.refreecall();
        Assert.True(Shown("refreecutscene"));
        Assert.Equal(1, Manager.FightCount);

        Program.Wait(2.1f);
        Enemy.refreecall();
        Assert.Equal(2, Manager.FightCount);
        Assert.False(Shown("enemywin"));

        Program.Wait(2.1f);
        Enemy.refreecall();
        Assert.Equal(2, Manager.FightCount);
        Assert.True(Shown("enemywin"));
    }

    [Fact]
    public void TheEnemyBarsEaseShowAndSetFinalpunch()
    {
        EnemyScript.tempHealth = 0.5f;
        EnemyScript.regenHealth = 0.5f;
        EnemyScript.tempRage = 0.5f;

        Program.Wait(1);

        Assert.InRange(EnemyScript.Health, 0.51f, 0.9f);
        Assert.InRange(EnemyScript.regenHealth, 0.6f, 0.9f);
        Assert.InRange(EnemyScript.ragepower, 0.1f, 0.49f);
        Assert.Equal(EnemyScript.Health, Enemy.Healthdisp.fillAmount);
        Assert.Equal(EnemyScript.regenHealth, Enemy.regenHealthdisp.fillAmount);
        Assert.False(EnemyScript.finalpunch);

        // As for the player, finalpunch needs a target below 0, and 3.5 s is enough for Health to
        // cross 0.
        EnemyScript.tempHealth = -0.5f;
        Program.Wait(3.5f);
        Assert.True(EnemyScript.finalpunch);
    }

    [Fact]
    public void EachResetSetsTheEnemysHealthAndItsFirstPunch()
    {
        // Health and first-punch delay per reset: ResetEnemy gives 1 and 5 s, ResetEnemyEnergy 1
        // and 15 s, ResetHalfEnemyEnergy 0.5 and 15 s, and ResetHalfmoreEnemyEnergy 0.7 and 5 s.
        string[] resets = { "ResetEnemy", "ResetEnemyEnergy", "ResetHalfEnemyEnergy", "ResetHalfmoreEnemyEnergy" };
        float[] healths = { 1, 1, 0.5f, 0.7f };
        float[] delays = { 5, 15, 15, 5 };
        for (int i = 0; i < resets.Length; i++)
        {
            Enemy.stopAttacking();
            GameManagerScript.Matchover = true;
            EnemyScript.finalpunch = true;
            EnemyScript.Health = 0.1f;
            ClearOutput();

            Press("Enemy", resets[i]);

            Assert.Equal(healths[i], EnemyScript.Health);
            Assert.Equal(healths[i], Enemy.Healthdisp.fillAmount);
            // Each reset also clears Matchover and finalpunch, which were set just above.
            Assert.False(GameManagerScript.Matchover || EnemyScript.finalpunch);
            Program.Wait(delays[i] - 0.1f);
            Assert.Equal(0, Printed("Enemy plays"));
            Program.Wait(0.2f);
            Assert.Equal(1, Printed("Enemy plays"));
        }
    }

    [Fact]
    public void AResetCancelsThePendingFadeAndReferee()
    {
        PlayerScript.finalpunch = true;
        WaitForKnockout();

        // The reset comes right at the knockout, so within 12 s the fade and the referee,
        // otherwise due at about 6 s and 11 s, never run, while Matchover stays true.
        Enemy.ResetNotEnemyEnergy();
        Program.Wait(12);

        Assert.Equal(0, Printed("fadeinfadeout"));
        Assert.True(Shown("Player"));
        Assert.False(Shown("refreecutscene"));
        Assert.True(GameManagerScript.Matchover);
    }

    [Fact]
    public void TheCoroutinePrintsEveryTwoSeconds()
    {
        // CoroutineExample prints Starting 0 once; WaitAndPrint follows at 2 s and 4 s, so there
        // is none by 1.9 s and there are two by 4.1 s.
        Assert.Equal(1, Printed("Starting 0"));

        Program.Wait(1.9f);
        Assert.Equal(0, Printed("WaitAndPrint"));
        Program.Wait(2.2f);
        Assert.Equal(2, Printed("WaitAndPrint"));
    }
}
