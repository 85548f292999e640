/*
 * Handles one belt entry in a shop list. An unowned belt is not bought with coins here: selectbuy
 * hands off to beltpack on the StaticObject's GamePlayExample. Only a belt already stored as 1
 * under its GameObject name in PlayerPrefs can be saved as BeltSelected. displayprice then redraws
 * the buttons from those stored values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class BeltScript : MonoBehaviour
{
    public GameObject buy;
    public GameObject select;
    public GameObject selectsprite;
    public GameObject selectedsprite;
    public int Beltno;
    public static int Beltselect;
    /// <summary>
    /// Set in Start, so when there are several belt entries it refers to whichever one started
    /// last.
    /// </summary>
    public static BeltScript bs;
    void Start()
    {
        bs = this;
    }
    public void selectbuy()
    {

        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            PlayerPrefs.SetInt("BeltSelected", Beltno);
        }
        else
        {
            GameObject.Find("StaticObject").GetComponent<GamePlayExample>().beltpack();
        }
        displayprice();
    }
    public void OnSelectBelt()
    {
        Beltselect = Beltno;
        displayprice();
        GameManagerScript.gm.currentitemselected(name);
        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            GameManagerScript.gm.watchavideodisable();
        }
        else
        {
            GameManagerScript.gm.watchavideodisable();
        }
    }

    public void displayprice()
    {

        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            select.SetActive(true);
            if (PlayerPrefs.GetInt("BeltSelected") == Beltno)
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
