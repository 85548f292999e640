/*
 * Drives one beard entry in a shop list: buying it with coins, choosing an owned beard and showing
 * the matching buttons. Ownership is a PlayerPrefs value of 1 under this GameObject's name, and a
 * missing key reads as 0, meaning not owned. The chosen beard is stored as BeardSelected, and the
 * price is GameManagerScript.gm.Beardprice at index beardno. selectbuy and OnSelectbeard both end
 * in displayprice, which rebuilds the buttons from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BeardScript : MonoBehaviour
{
    public GameObject buy;
    public GameObject select;

    public GameObject selectsprite;
    public GameObject selectedsprite;
    public int beardno;
    /// <summary>
    /// Static, so it is shared by every BeardScript and holds the beardno of whichever entry was
    /// last pressed.
    /// </summary>
    public static int beardselect;



    /// <summary>
    /// Example: with 500 coins, a price of 300 and the beard not owned, TotalCoins becomes 200 and
    /// the beard is marked owned. It is only selected after a second press, which takes the first
    /// branch.
    /// </summary>
    public void selectbuy()
    {

        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            PlayerPrefs.SetInt("BeardSelected", beardno);



        }
        else
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= GameManagerScript.gm.Beardprice[beardno])
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - GameManagerScript.gm.Beardprice[beardno]);
                PlayerPrefs.SetInt(gameObject.name, 1);

            }

            else
            {
                Debug.Log("you dont have enough coins to buy hairstyle");
                GameObject.Find("StaticObject").GetComponent<GamePlayExample>().unlockallupgrades();

            }
        }
        displayprice();
    }
    public void OnSelectbeard()
    {
        beardselect = beardno;
        displayprice();
        GameManagerScript.gm.currentitemselected(name);
        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            GameManagerScript.gm.watchavideodisable();
        }
        else
        {
            GameManagerScript.gm.watchavideoenable();
        }
    }

    public void displayprice()
    {

        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            select.SetActive(true);
            if (PlayerPrefs.GetInt("BeardSelected") == beardno)
            {
                selectedsprite.SetActive(true);
                selectsprite.SetActive(false);
            }
            else
            {
                selectsprite.SetActive(true);
                selectedsprite.SetActive(false);
            }




            buy.SetActive(false);

        }
        else
        {
            selectsprite.SetActive(false);
            selectedsprite.SetActive(false);
            buy.SetActive(true);
        }
}
}
