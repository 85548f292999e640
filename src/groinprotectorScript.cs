/*
 * Runs one groin-protector entry in a shop list. Ownership is stored as 1 under this GameObject's
 * name, the chosen item as groinprotectorSelected, and prices are read from
 * GameManagerScript.gm.groinprotectorprice by groinprotectorno. selectbuy buys or selects, and
 * OnSelectgroinprotector records the static groinprotectorselect and passes the name to
 * GameManagerScript.gm. displayprice, also run every frame from Update, keeps the buttons in line
 * with PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class groinprotectorScript : MonoBehaviour
{
    public GameObject buy;
    public GameObject select;
    public GameObject selectsprite;
    public GameObject selectedsprite;
    public int groinprotectorno;
    public static int groinprotectorselect;



    // Use this for initialization
    void Start()
    {
        // Marks groinprotector1 as owned at each start, so that entry never needs buying.
        PlayerPrefs.SetInt("groinprotector1", 1);
    }

    // Update is called once per frame
    void Update()
    {
        // Redrawing every frame keeps this entry's buttons current after a purchase or selection
        // made through another entry.
        displayprice();
    }
    public void selectbuy()
    {

        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            PlayerPrefs.SetInt("groinprotectorSelected", groinprotectorno);



        }
        else
        {
            // Example: 300 coins and a price of 300 pass the >= check, leaving 0 coins and the
            // item owned.
            if (PlayerPrefs.GetInt("TotalCoins") >= GameManagerScript.gm.groinprotectorprice[groinprotectorno])
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - GameManagerScript.gm.groinprotectorprice[groinprotectorno]);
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
    public void OnSelectgroinprotector()
    {
        groinprotectorselect = groinprotectorno;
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
            if (PlayerPrefs.GetInt("groinprotectorSelected") == groinprotectorno)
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
