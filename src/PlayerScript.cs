/*
 * Keeps the player's fight state in statics shared with EnemyScript and the tests. Start sets
 * health to 1 and rage to 0, and each Update eases the bars toward their targets until the match
 * is over.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    // Read and written by EnemyScript when its punches land.
    public static bool playerattacking;
    public static bool defence;
    public static bool block;
    public static bool finalpunch;
    public static bool countdown;

    public static float regenHealth;
    public static float Health;
    public static float tempHealth;

    public static float ragepower;
    public static float tempRage;

    void Start()
    {
        ragepower = 0;
        float startHealth = 1f;
        tempHealth = startHealth;
        regenHealth = startHealth;
        Health = startHealth;
    }

    void Update()
    {
        if (GameManagerScript.Matchover == true)
            return;

        // The bars ease toward their targets as the enemy's do.
        regenHealth = Mathf.Lerp(regenHealth, 1, Time.deltaTime / 2);

        ragepower = Mathf.Lerp(ragepower, tempRage, Time.deltaTime / 2);

        Health = Mathf.Lerp(Health, tempHealth, Time.deltaTime / 2);

        // Health only nears tempHealth, so this needs a target below 0. At 60 frames per second
        // each frame closes 1/120 of the gap, so going from 0.01 toward -0.1, Health passes 0
        // after 12 frames.
        if (Health < 0)
        {
            finalpunch = true;
        }
    }
}
