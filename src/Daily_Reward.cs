/*
 * Decides on each scene start whether a daily reward is due, by comparing the UTC month and day
 * with values saved in PlayerPrefs. When a reward is due, it shows Spinner and hides MainMenu and
 * discountUI. It also resets the Sandbag, punchbaglift, WeightLift and claimed flags and shows
 * only the Claims button for the current dailyrewardday index. On the same day it shows discountUI
 * instead. Claim_Amount pays the reward for that index and moves the index on, and
 * claimbuttonenable redraws the buttons from the claimed flag.
 */
using UnityEngine;


using System;

public class Daily_Reward : MonoBehaviour
{
    string date_String;
    DateTime old_Month;
    DateTime New_Month;
    DateTime olddate;
    DateTime newdate;
    DateTime StartTime;
    public int[] claimreward;
    public GameObject MainMenu;

    int dailycash;
    public GameObject[] Claims;
    public GameObject Spinner;
    public GameObject discountUI;


    void Start()
    {
        // A missing Time key reads as 0, so this branch runs only on the first launch, which sets
        // Time to 1.
        if (PlayerPrefs.GetInt("Time") == 0)
        {
            PlayerPrefs.SetInt("Time", 1);

            print(DateTime.UtcNow);
            olddate = DateTime.UtcNow;
            PlayerPrefs.SetInt("Month", olddate.Month);
            PlayerPrefs.SetInt("Day", olddate.Day);
            Spinner.SetActive(true);
            MainMenu.SetActive(false);
            discountUI.SetActive(false);
            PlayerPrefs.SetInt("Sandbag", 1);
           
            PlayerPrefs.SetInt("punchbaglift", 1);
         
            PlayerPrefs.SetInt("WeightLift", 1);
      
            PlayerPrefs.SetInt("claimed", 0);


            
                claimreset();
                
                Claims[PlayerPrefs.GetInt("dailyrewardday")].SetActive(true);
           

        }
        else
        {
            Debug.Log("not firstday");
            newdate = DateTime.UtcNow;
            if (PlayerPrefs.GetInt("Month") == newdate.Month)
            {
                // Example: stored Day 5 and today the 7th of the same month gives 7 - 5 = 2, so
                // the reward flow runs and Day becomes 7.
                if ((newdate.Day - PlayerPrefs.GetInt("Day") >= 1))
                {
                    Spinner.SetActive(true);
                    MainMenu.SetActive(false);
                    discountUI.SetActive(false);
                    PlayerPrefs.SetInt("Sandbag", 1);
                  
                    PlayerPrefs.SetInt("punchbaglift", 1);
                
                    PlayerPrefs.SetInt("WeightLift", 1);
             
                    PlayerPrefs.SetInt("claimed", 0);


                    // Saving today's day here sends a second launch on the same day into the
                    // SAmeDay branch.
                    PlayerPrefs.SetInt("Day", newdate.Day);


                    claimreset();
                    
                    Claims[PlayerPrefs.GetInt("dailyrewardday")].SetActive(true);

                }
                else
                {
                    Debug.Log("SAmeDay");
                    discountUI.SetActive(true);
                    MainMenu.SetActive(false);
                    Spinner.SetActive(false);
                    
                }



            }
            else
            {
                // Any change of month counts as a reward day. Month and Day are both stored so
                // later launches compare against today.
                PlayerPrefs.SetInt("Month", newdate.Month);
                PlayerPrefs.SetInt("Day", newdate.Day);



                print("Takereward");

                Spinner.SetActive(true);
              discountUI.SetActive(false);
                MainMenu.SetActive(false);
                PlayerPrefs.SetInt("Sandbag", 1);
               
                PlayerPrefs.SetInt("punchbaglift", 1);
              
                PlayerPrefs.SetInt("WeightLift", 1);
           
                PlayerPrefs.SetInt("claimed", 0);
                


                    claimreset();
                    
                    Claims[PlayerPrefs.GetInt("dailyrewardday")].SetActive(true);

            }

        }


    }



    public void Claim_Amount()
    {

        PlayerPrefs.SetInt("claimed", 1);
        // claimreward needs an entry for every index Claims can reach, because the same
        // dailyrewardday value indexes both arrays.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + claimreward[PlayerPrefs.GetInt("dailyrewardday")]);
       
        claimreset();
        // Example: with 7 Claims the index climbs from 0 to 6 and then stays at 6, so later claims
        // keep paying the last reward.
        if (PlayerPrefs.GetInt("dailyrewardday") < Claims.Length - 1)
        {
            PlayerPrefs.SetInt("dailyrewardday", PlayerPrefs.GetInt("dailyrewardday") + 1);
        }
        else
        {
        }


        GameManagerScript.gm.Close();

    }

    public void claimreset()
    {

        foreach (GameObject claim in Claims)
        {
            claim.SetActive(false);
        }
    }
    public void claimbuttonenable()
    {
        foreach (GameObject claim in Claims)
        {
            claim.SetActive(false);
        }
        if (PlayerPrefs.GetInt("claimed") == 0)
        {
            Claims[PlayerPrefs.GetInt("dailyrewardday")].SetActive(true);

        }


    }
}
