// The engine's part: builds the objects that the game's scene would hold, wired as the scene
// wires them, runs frames at 60 per second and passes on the button presses typed on standard
// input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// Creates every object before the first Engine.Frame, so each script's Start, which runs in
    /// that frame, already finds its fields filled. The StaticObject carries four scripts, and a
    /// message sent to it reaches each one that has a method of that name.
    /// </summary>
    public static void Build()
    {
        GameObject staticobject = new GameObject("StaticObject");
        GameManagerScript manager = staticobject.AddComponent<GameManagerScript>();
        manager.Beardprice = new[] { 50, 100 };
        manager.backTatooprice = new[] { 0, 150 };
        manager.chestTatooprice = new[] { 0, 150 };
        manager.glovesprice = new[] { 0, 200 };
        manager.groinprotectorprice = new[] { 0, 120 };
        // Panels made by Hidden start inactive, and the GameManagerScript and GamePlayExample
        // methods only switch them on.
        manager.watchavideobutton = Hidden("watchavideobutton");
        manager.refreecutsceneUI = Hidden("refreecutscene");
        manager.enemywinUI = Hidden("enemywin");
        manager.Spinner = Hidden("Spinner");
        manager.MainMenu = new GameObject("MainMenu");
        GamePlayExample offers = staticobject.AddComponent<GamePlayExample>();
        offers.unlockallupgradesUI = Hidden("unlockallupgrades");
        offers.beltpackUI = Hidden("beltpack");
        staticobject.AddComponent<watchavideo>();
        staticobject.AddComponent<unityadsdisplay2>();

        CustomizationCameraMovement shop = new GameObject("CustomizationCamera").AddComponent<CustomizationCameraMovement>();
        // Twelve objects, two per kind in this order; updatedisplayprice sends displayprice to
        // each of them.
        shop.items = Items<BeardScript>("beard", "beardno").Concat(Items<BeltScript>("Belt", "Beltno"))
            .Concat(Items<backTatooScript>("backtatoo", "backTatoono")).Concat(Items<chestTatooScript>("chesttatoo", "chestTatoono"))
            .Concat(Items<glovesScript>("gloves", "glovesno")).Concat(Items<groinprotectorScript>("groinprotector", "groinprotectorno")).ToArray();

        Daily_Reward daily = new GameObject("Daily_Reward").AddComponent<Daily_Reward>();
        // One amount per Claim object. DailyRewardTests expect 100 for day index 0 and 1000 for
        // index 6.
        daily.claimreward = new[] { 100, 200, 300, 400, 500, 600, 1000 };
        daily.Claims = Enumerable.Range(1, 7).Select(day => Hidden("Claim" + day)).ToArray();
        // These are the manager's own Spinner and MainMenu objects, so GameManagerScript.Close and
        // Daily_Reward work on one pair of panels.
        daily.Spinner = manager.Spinner;
        daily.MainMenu = manager.MainMenu;
        daily.discountUI = Hidden("discount");

        GameObject player = new GameObject("Player");
        // The enemy stays at the origin, so the player lies two units along its forward z axis. A
        // LookAt from the enemy toward it gives yaw 0 and pitch 0, which is the identity rotation.
        player.transform.position = new Vector3(0, 0, 2);
        player.AddComponent<PlayerScript>();
        player.AddComponent<Animator>();
        manager.player = player;

        GameObject enemyobject = new GameObject("Enemy");
        enemyobject.AddComponent<Animator>();
        EnemyScript enemy = enemyobject.AddComponent<EnemyScript>();
        enemy.target = player.transform;
        enemy.staticobject = staticobject;
        enemy.Timer = new GameObject("Timer");
        enemy.Timer.AddComponent<RoundTimer>();
        enemy.blood = new GameObject("blood");
        enemy.bloodposition = new GameObject("bloodposition");
        enemy.blackfadeinout = new GameObject("blackfade");
        enemy.blackfadeinout.AddComponent<Animator>();
        enemy.regenHealthdisp = new GameObject("EnemyRegenBar").AddComponent<UISprite>();
        enemy.Healthdisp = new GameObject("EnemyHealthBar").AddComponent<UISprite>();
        enemy.fightsource = enemyobject.AddComponent<AudioSource>();
        enemy.gethitaudiosource = player.AddComponent<AudioSource>();
        enemy.punchsound = new AudioClip { name = "punch" };
        enemy.gethitsound = new AudioClip { name = "gethit" };
        enemy.gethitsound2 = new AudioClip { name = "gethit2" };

        EnemySelected look = enemyobject.AddComponent<EnemySelected>();
        // Two of each, named with 1 and 2 and all hidden. FightTests expect the one at index 1 to
        // be shown when its key is 1.
        look.beards = Hidden("Enemybeard", 2);
        look.hairs = Hidden("Enemyhair", 2);
        look.moustaches = Hidden("Enemymoustache", 2);
        look.glovesTexture = Textures("gloves");
        look.trunk_tex = Textures("trunk");
        look.backtatoo_tex = Textures("backtatoo");
        look.shouldertatoo_tex = Textures("shouldertatoo");
        look.chesttatoo_tex = Textures("chesttatoo");
        look.shoes_tex = Textures("shoes");
        look.gloves = new Material();
        look.shoes = new Material();
        look.backtatoo_mat = new Material();
        look.shouldertatoo_mat = new Material();
        look.leftshoulder_mat = new Material();
        look.chesttatoo_mat = new Material();
        look.trunk_mat = new Material();
        look.hair = new Material();
        look.moustache = new Material();
        look.beard = new Material();
        look.skin = new[] { new Material(), new Material() };
        Color black = new Color(0.1f, 0.1f, 0.1f), brown = new Color(0.5f, 0.3f, 0.2f);
        look.skincolor = new[] { new Color(1, 0.8f, 0.6f), brown };
        // All three fields share one array, so a change to an element shows in each of them.
        look.haircolor = look.moustachecolor = look.beardcolor = new[] { black, brown };

        new GameObject("CoroutineExample").AddComponent<CoroutineExample>();
    }

    /// <summary>
    /// GameObject.Find can't reach a hidden object, so the command loop in Main can't send it a
    /// message. Because the first frame takes activeSelf as already drawn, hiding an object here
    /// prints nothing.
    /// </summary>
    static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    static GameObject[] Hidden(string name, int count)
    {
        return Enumerable.Range(1, count).Select(n => Hidden(name + n)).ToArray();
    }

    static Texture[] Textures(string name)
    {
        return new[] { new Texture { name = name + "1" }, new Texture { name = name + "2" } };
    }

    // Two shop items of a kind, named as their ownership keys and numbered from 0, each with its
    // buy, select, selectsprite and selectedsprite children, as the scene sets them.
    static GameObject[] Items<T>(string kind, string numberfield) where T : MonoBehaviour, new()
    {
        // Numbers 0 and 1 go in the ownership field and the names end in 1 and 2. For example,
        // Items<BeardScript>("beard", "beardno") gives beard1 with beardno 0 and beard2 with
        // beardno 1.
        return Enumerable.Range(0, 2).Select(number =>
        {
            T script = new GameObject(kind + (number + 1)).AddComponent<T>();
            // Reflection needs a public instance field with exactly this name on T; without one,
            // GetField gives null and SetValue throws.
            typeof(T).GetField(numberfield).SetValue(script, number);
            foreach (string child in new[] { "select", "selectsprite", "selectedsprite" })
            {
                // Children such as beard1/select start hidden, while the buy child below starts
                // shown.
                typeof(T).GetField(child).SetValue(script, Hidden(script.name + "/" + child));
            }
            typeof(T).GetField("buy").SetValue(script, new GameObject(script.name + "/buy"));
            return script.gameObject;
        }).ToArray();
    }
}

public static class Program
{
    /// <summary>
    /// Build runs before the first frame, and that frame runs before any input is read, so every
    /// Start has run before the first command.
    /// </summary>
    public static void Main()
    {
        Scene.Build();
        Engine.Frame(1 / 60f);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // The invariant culture makes "wait 0.5" parse the same under any locale. A two-word
            // line starting with wait whose number doesn't parse falls through to the object case.
            if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                Wait(seconds);
            }
            else if (words.Length >= 2 && words.Length <= 3 && GameObject.Find(words[0]) != null)
            {
                GameObject.Find(words[0]).SendMessage(words[1], words.ElementAtOrDefault(2));
            }
            else if (words.Length > 0)
            {
                Console.WriteLine("can't use: " + line);
            }
            // Every line, including a blank or rejected one, advances exactly one frame, on top of
            // any frames a wait ran.
            Engine.Frame(1 / 60f);
        }
    }

    // Runs frames at 60 per second.
    public static void Wait(float seconds)
    {
        // A fraction of a frame rounds up: 0.51 s gives 31 frames, since frame 30 is still under
        // 30.6. Zero or negative seconds run no frames.
        for (int frame = 0; frame < seconds * 60; frame++)
        {
            Engine.Frame(1 / 60f);
        }
    }
}
