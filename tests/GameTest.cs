using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts from clean PlayerPrefs and statics, with the example's scene built and its
// first frame run; what the engine stand-in prints is kept in output.
public abstract class GameTest
{
    StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        GameManagerScript.Matchover = false;
        GameManagerScript.gameplaytype = GameManagerScript.Gameplaytype.Quickplay;
        EnemySelectionScript.enemyindex = 0;
        PlayerScript.playerattacking = PlayerScript.defence = PlayerScript.block = false;
        PlayerScript.finalpunch = PlayerScript.countdown = false;
        PlayerScript.tempRage = 0;
        EnemyScript.finalpunch = EnemyScript.track = false;
        Console.SetOut(output);
        Launch();
    }

    // Starts the game again with what PlayerPrefs holds.
    protected static void Launch()
    {
        Engine.Clear();
        Scene.Build();
        Engine.Frame(1 / 60f);
    }

    protected static void Press(string name, string method)
    {
        GameObject.Find(name).SendMessage(method);
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    // How often a line with this text was printed since the last ClearOutput.
    protected int Printed(string text)
    {
        return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
    }

    protected void ClearOutput()
    {
        output.GetStringBuilder().Clear();
    }

    protected static GameManagerScript Manager => GameObject.Find("StaticObject").GetComponent<GameManagerScript>();
    protected static EnemyScript Enemy => GameObject.Find("Enemy").GetComponent<EnemyScript>();
}
