/*
 * Runs one chest-tattoo entry in a shop list: buying it with coins, choosing an owned tattoo and
 * showing the matching buttons. Ownership is a PlayerPrefs value of 1 under this GameObject's
 * name, and the choice is stored as chestTatooSelected. Prices come from
 * GameManagerScript.gm.chestTatooprice at index chestTatoono. Unlike the other shop entries,
 * OnSelectchestTatoo writes GameManagerScript.currentitemName directly rather than calling
 * currentitemselected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class chestTatooScript : MonoBehaviour
{
    public GameObject buy;
    public GameObject select;
    public GameObject selectsprite;
    public GameObject selectedsprite;
    public int chestTatoono;
    public static int chestTatooselect;

    void Start()
    {
        // Marks chesttatoo1 as owned at each start, so the entry with that GameObject name starts
        // out bought.
        PlayerPrefs.SetInt("chesttatoo1", 1);
    }

    public void selectbuy()
    {

        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            PlayerPrefs.SetInt("chestTatooSelected", chestTatoono);



        }
        else
        {
            // Example: 250 coins against a price of 400 fails this check, so coins stay at 250 and
            // the else branch calls unlockallupgrades.
            if (PlayerPrefs.GetInt("TotalCoins") >= GameManagerScript.gm.chestTatooprice[chestTatoono])
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - GameManagerScript.gm.chestTatooprice[chestTatoono]);
                PlayerPrefs.SetInt(gameObject.name, 1);

            }

            else
            {
                GameObject.Find("StaticObject").GetComponent<GamePlayExample>().unlockallupgrades();
                Debug.Log("you dont have enough coins to buy hairstyle");

            }
        }
        displayprice();
    }
    public void OnSelectchestTatoo()
    {
        chestTatooselect = chestTatoono;
        displayprice();
        GameManagerScript.currentitemName = name;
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
            if (PlayerPrefs.GetInt("chestTatooSelected") == chestTatoono)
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
