/*
 * Runs one gloves entry in a shop list. Ownership is stored as 1 under this GameObject's name, the
 * chosen pair as glovesSelected, and prices are read from GameManagerScript.gm.glovesprice by
 * glovesno. Update calls displayprice every frame, so the buttons also follow PlayerPrefs changes
 * made elsewhere, such as another gloves entry being selected. OnSelectgloves records the static
 * glovesselect and passes this object's name to GameManagerScript.gm.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class glovesScript : MonoBehaviour
{
    public GameObject buy;
    public GameObject select;
    public GameObject selectsprite;
    public GameObject selectedsprite;
    public int glovesno;
    public static int glovesselect;



    // Use this for initialization
    void Start()
    {
        // Marks gloves1 as owned on every start, so that entry is available without spending
        // coins.
        PlayerPrefs.SetInt("gloves1", 1);
    }

    // Update is called once per frame
    void Update()
    {
        displayprice();
    }
    public void selectbuy()
    {

        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            PlayerPrefs.SetInt("glovesSelected", glovesno);



        }
        else
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= GameManagerScript.gm.glovesprice[glovesno])
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - GameManagerScript.gm.glovesprice[glovesno]);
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
    public void OnSelectgloves()
    {
        glovesselect = glovesno;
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
            // Every entry compares its own glovesno with the one shared key, so only entries whose
            // number matches show selectedsprite.
            if (PlayerPrefs.GetInt("glovesSelected") == glovesno)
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
