/*
 * Runs one back-tattoo entry in a shop list: buying it with coins, choosing an owned tattoo and
 * showing the matching buttons. Ownership is a PlayerPrefs value of 1 under this GameObject's
 * name, and the choice is stored as backTatooSelected. The price is
 * GameManagerScript.gm.backTatooprice at index backTatoono. Each action ends in displayprice, so
 * the buttons match the stored values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class backTatooScript : MonoBehaviour
{
    public GameObject buy;
    public GameObject select;

    public GameObject selectsprite;
    public GameObject selectedsprite;
    public int backTatoono;
    public static int backTatooselect;



    void Start()
    {
        // Marks the key backtatoo1 as owned on every start, so the entry whose GameObject has that
        // name never needs buying.
        PlayerPrefs.SetInt("backtatoo1", 1);
    }

    public void selectbuy()
    {

        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            PlayerPrefs.SetInt("backTatooSelected", backTatoono);



        }
        else
        {
            // Buying only marks the tattoo as owned; selecting it takes a second press that lands
            // in the branch above.
            if (PlayerPrefs.GetInt("TotalCoins") >= GameManagerScript.gm.backTatooprice[backTatoono])
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - GameManagerScript.gm.backTatooprice[backTatoono]);
                PlayerPrefs.SetInt(gameObject.name, 1);

            }

            else
            {
                GameObject.Find("StaticObject").GetComponent<GamePlayExample>().unlockallupgrades();

            }
        }
        displayprice();
    }
   public void OnSelectbackTatoo()
    {
        backTatooselect = backTatoono;
        displayprice();
        Debug.Log(name);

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
            if (PlayerPrefs.GetInt("backTatooSelected") == backTatoono)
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
