/*
 * Holds match state in statics such as Matchover and gameplaytype, which PlayerScript and the
 * tests read. It turns panels on or off when a message names one of its methods. gm is set in
 * Start, so it stays null until the first frame has run.
 */
using UnityEngine;

public class GameManagerScript : MonoBehaviour
{
    public static GameManagerScript gm;

    public int[] Beardprice;
    public int[] backTatooprice;
    public int[] chestTatooprice;
    public int[] glovesprice;
    public int[] groinprotectorprice;

    // The shop item last looked at; a rewarded video unlocks this one.
    public static string currentitemName;
    public GameObject watchavideobutton;

    public GameObject Spinner;
    public GameObject MainMenu;

    public static bool Matchover;
    public enum Gameplaytype { Quickplay, Carrier }
    public static Gameplaytype gameplaytype;
    public GameObject player;
    public int FightCount;
    public GameObject refreecutsceneUI;
    public GameObject enemywinUI;

    void Start()
    {
        gm = this;
    }

    /// <summary>
    /// The name goes in a static, so it outlives this instance and every reader of currentitemName
    /// sees it.
    /// </summary>
    public void currentitemselected(string item)
    {
        currentitemName = item;
    }

    public void watchavideoenable()
    {
        watchavideobutton.SetActive(true);
    }

    public void watchavideodisable()
    {
        watchavideobutton.SetActive(false);
    }

    // Closes the daily reward panel after a claim.
    public void Close()
    {
        Spinner.SetActive(false);
        MainMenu.SetActive(true);
    }

    public void playerdisable()
    {
        player.SetActive(false);
    }

    public void refreecutscene()
    {
        refreecutsceneUI.SetActive(true);
    }

    public void EnemywinScene()
    {
        enemywinUI.SetActive(true);
    }
}
