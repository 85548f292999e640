/*
 * Runs an opponent that attacks on a repeating timer, and keeps its health, regen and rage bars.
 * SelectedShot picks one of six attacks at random, plays its animation and schedules a hit method
 * a moment later; that method reads PlayerScript's static block flags and either just plays a
 * sound or lowers the player's target health and raises its target rage. Update sets the attack
 * interval from the game mode, eases the static bar values toward their targets, and shows them on
 * two sprites. A knockout freezes the match, then fades to black after 6 s and calls refreecall
 * after 11 s. The reset methods restore health and restart the attack loop.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class EnemyScript : MonoBehaviour
{
    /// <summary>
    /// Turned toward every frame by LookAt; its Animator plays the player's hit and knockout clips.
    /// </summary>
    public Transform target;
    public float speed = 0.1f;
    /// <summary>
    /// Attack index from 0 to 5, drawn in SelectedShot.
    /// </summary>
    int shot;
    public static bool defence;
    public static bool stepback;
    /// <summary>
    /// True for about one second after each SelectedShot call, whether or not an attack was played.
    /// </summary>
    public static bool enemyattacking;
    /// <summary>
    /// Set by Update once Health drops below zero; cleared by the reset methods.
    /// </summary>
    public static bool finalpunch;
    public static bool enemywin;
    /// <summary>
    /// Static guard that makes refreecall act at most once per 2 seconds, shared by every instance.
    /// </summary>
    public static bool track;

    public GameObject fadeinout;
    public GameObject blackfadeinout;
    public GameObject staticobject;
    public GameObject Timer;
    public GameObject blood;
    public GameObject bloodposition;
    /// <summary>
    /// Eased toward 1 each frame, and lowered by this script's own hit methods each time a hit
    /// lands.
    /// </summary>
    public static float regenHealth;
    /// <summary>
    /// Displayed health, eased toward tempHealth each frame; Health is the value checked for
    /// finalpunch.
    /// </summary>
    public static float Health;
    public static float tempHealth;

    /// <summary>
    /// Eased toward tempRage each frame and set to 0 by Start and the reset methods.
    /// </summary>
    public static float ragepower;
    public static float tempRage;
    /// <summary>
    /// Fill sprites whose fillAmount mirrors regenHealth and Health, so values between 0 and 1 map
    /// to an empty-to-full bar.
    /// </summary>
    public UISprite regenHealthdisp;
    public UISprite Healthdisp;

    /// <summary>
    /// Seconds between SelectedShot calls; Update overwrites this default in Quickplay and Carrier
    /// modes.
    /// </summary>
    public float attackspeed = 5f;

    /// <summary>
    /// Plays the punch sound on blocked and landed hits alike; gethitaudiosource plays only when a
    /// hit lands.
    /// </summary>
    public AudioSource fightsource;
    public AudioSource gethitaudiosource;
    public AudioClip punchsound;
    public AudioClip gethitsound;
    public AudioClip gethitsound2;

    // Use this for initialization
    void Start()
    {
        // First attack comes 5 seconds in; after that SelectedShot schedules itself.
        Invoke("SelectedShot", 5f);

        ragepower = 0;
        // All three health values start full at 1.
        float startHealth = 1f;
        tempHealth = startHealth;
        regenHealth = startHealth;
        Health = startHealth;
    }

    // Update is called once per frame
    void Update()
    {
        // Once Matchover is set, bars stop easing and the opponent stops turning, so everything
        // freezes at its last values.
        if (GameManagerScript.Matchover == true)
            return;

         
       // Interval shrinks as enemyindex grows, e.g. index 12 falls in 11 to 15 and gives 1.9 s; a
       // negative index matches no branch and leaves attackspeed as it was.
       if(GameManagerScript.gameplaytype== GameManagerScript.Gameplaytype.Quickplay)
        {
            if(EnemySelectionScript.enemyindex >=0 && EnemySelectionScript.enemyindex<=5)
            {
                attackspeed = 3;
            }else if (EnemySelectionScript.enemyindex>=6 && EnemySelectionScript.enemyindex <= 10)
            {
                attackspeed = 2;
            }
            else if (EnemySelectionScript.enemyindex >= 11 && EnemySelectionScript.enemyindex <= 15)
            {
                attackspeed = 1.9f;
            }
            else if (EnemySelectionScript.enemyindex >= 16 && EnemySelectionScript.enemyindex <= 20)
            {
                attackspeed = 1.8f;
            }
            else if (EnemySelectionScript.enemyindex >= 21 && EnemySelectionScript.enemyindex <= 25)
            {
                attackspeed = 1.7f;
            }
            else if (EnemySelectionScript.enemyindex >= 26 && EnemySelectionScript.enemyindex <= 30)
            {
                attackspeed = 1.6f;
            }
            else if (EnemySelectionScript.enemyindex >= 31 && EnemySelectionScript.enemyindex <= 35)
            {
                attackspeed = 1.5f;
            }
            else if (EnemySelectionScript.enemyindex >= 36 && EnemySelectionScript.enemyindex <= 40)
            {
                attackspeed = 1.4f;
            }
            else if (EnemySelectionScript.enemyindex >= 41 )
            {
                attackspeed = 1.3f;
            }
        }else if(GameManagerScript.gameplaytype == GameManagerScript.Gameplaytype.Carrier)
        {
            // Carrier mode ties the interval to the saved championship value; PlayerPrefs.GetInt
            // returns 0 for a missing key, which gives 3 s.
            Debug.Log(PlayerPrefs.GetInt("championship"));
            if (PlayerPrefs.GetInt("championship") >= 0 && PlayerPrefs.GetInt("championship") <= 5)
            {
                attackspeed = 3;
            }
            else if (PlayerPrefs.GetInt("championship") >= 6 && PlayerPrefs.GetInt("championship") <= 10)
            {
                attackspeed = 2;
            }
            else if (PlayerPrefs.GetInt("championship") >= 11 && PlayerPrefs.GetInt("championship") <= 15)
            {
                attackspeed = 1.9f;
            }
            else if (PlayerPrefs.GetInt("championship") >= 16 && PlayerPrefs.GetInt("championship") <= 20)
            {
                attackspeed = 1.8f;
            }
            else if (PlayerPrefs.GetInt("championship") >= 21 && PlayerPrefs.GetInt("championship") <= 25)
            {
                attackspeed = 1.7f;
            }
            else if (PlayerPrefs.GetInt("championship") >= 26 && PlayerPrefs.GetInt("championship") <= 30)
            {
                attackspeed = 1.6f;
            }
            else if (PlayerPrefs.GetInt("championship") >= 31 && PlayerPrefs.GetInt("championship") <= 35)
            {
                attackspeed = 1.5f;
            }
            else if (PlayerPrefs.GetInt("championship") >= 36 && PlayerPrefs.GetInt("championship") <= 40)
            {
                attackspeed = 1.4f;
            }
            else if (PlayerPrefs.GetInt("championship") > 40 )
            {
                // For an integer, "> 40" is the same test as ">= 41", so 40 gives 1.4 s and 41
                // gives 1.3 s.
                attackspeed = 1.3f;
            }
        }

        // Each frame closes deltaTime/2 of the gap to the target, e.g. at 60 fps regenHealth 0.7
        // becomes 0.7 + 0.3 × (1/120) ≈ 0.7025, so recovery slows as the bar nears full.
        regenHealth = Mathf.Lerp(regenHealth, 1, Time.deltaTime / 2);

        ragepower = Mathf.Lerp(ragepower, tempRage, Time.deltaTime / 2);

        // Mathf.Lerp clamps its t and never passes its target, so this line alone can take Health
        // below zero only when tempHealth is below zero.
        Health = Mathf.Lerp(Health, tempHealth, Time.deltaTime / 2);

        regenHealthdisp.fillAmount = regenHealth;
        Healthdisp.fillAmount = Health;

        // Keeps facing the target so the attack animations point at it.
        transform.LookAt(target);
        if (Health < 0)
        {
            finalpunch = true;
            
        }

    }

    public void SelectedShot()
    {
        // Set even when the attack below is skipped, and cleared one second later.
        enemyattacking = true;
        Invoke("resetEnemyAttacking", 1);
        // A hook resolves 1.04 s after it starts; cancelling here drops any HookHit or
        // LeftPunchHit still pending from the previous shot.
        CancelInvoke("HookHit");
        CancelInvoke("LeftPunchHit");

        

        // The integer overload excludes its upper bound, so values 0 to 5 are possible and each of
        // the six attacks has a 1-in-6 chance.
        shot = UnityEngine.Random.RandomRange(0, 6);
        // Rescheduled before the attack check, so the loop keeps going on skipped turns until
        // stopAttacking cancels it.
        Invoke("SelectedShot", attackspeed);


        // The opponent holds off only when the player is attacking and the player's regenHealth is
        // 0.5 or lower.
        if ((PlayerScript.playerattacking == false) || (PlayerScript.regenHealth > 0.5f))
        {
            // Straight punches and the combo resolve 0.17 s after their animation starts, rage
            // punches 0.2 s after, and the hook (shot 5) 1.04 s after.
            if (shot == 0)
            {
                GetComponent<Animator>().Play("Straight right punch");
                Invoke("Straightrightpunch", 0.17f);
            }
            else if (shot == 1)
            {
                GetComponent<Animator>().Play("StraightLeftPunch");
                Invoke("Straightleftpunch", 0.17f);
            }
            else if (shot == 2)
            {
                GetComponent<Animator>().Play("combopunch");
                Invoke("combopunch", 0.17f);
            }
            else if (shot == 3)
            {
                GetComponent<Animator>().Play("ragepunchleft");
                Invoke("rageleftgethit", 0.2f);
            }
            else if (shot == 4)
            {
                GetComponent<Animator>().Play("Ragepunchright");
                Invoke("ragerightgethit", 0.2f);
            }
            else
            {
                GetComponent<Animator>().Play("Hook");
                Invoke("HookHit", 1.04f);
            }
        }
    }

    /// <summary>
    /// Heaviest landed hit: the player's target health drops by 0.2 and target rage rises by 0.3. A
    /// blocked hook plays no sound at all.
    /// </summary>
    public void HookHit()
    {
        if (PlayerScript.defence == true || PlayerScript.block == true)
        {
        }
        else
        {
            regenHealth -= 0.3f;
            PlayerScript.tempRage = PlayerScript.ragepower + 0.3f;
            // Computed from the eased Health, not the pending tempHealth: if Health shows 0.6
            // while tempHealth is already 0.5, the new target becomes 0.4, not 0.3.
            PlayerScript.tempHealth = PlayerScript.Health - 0.2f;

            Instantiate(blood, bloodposition.transform.position, bloodposition.transform.rotation);
            fightsource.clip = punchsound;
            fightsource.Play();
            gethitaudiosource.clip = gethitsound;
            gethitaudiosource.Play();

            // A landed hit ends the match only when the player is flagged for a final punch and
            // countdown is false; otherwise it plays an ordinary hit reaction.
            if (PlayerScript.finalpunch == true)
            {
                if (PlayerScript.countdown == false)
                {
                    // Time-up is flagged and the attack loop is cancelled before Matchover freezes
                    // Update. The fade at 6 s and the referee call at 11 s then run on their own.
                    Timer.GetComponent<RoundTimer>().Timeup = true;

                    target.GetComponent<Animator>().Play("straightknockout");

                    stopAttacking();

                    GameManagerScript.Matchover = true;
                    Invoke("blackfade", 6);
                    Invoke("refreecall", 11f);
                }
                else
                    target.GetComponent<Animator>().Play("Gethit");
            }
            else
                target.GetComponent<Animator>().Play("Gethit");
        }
    }

    /// <summary>
    /// Plays the same effects and runs the same knockout check as the other hits, but changes no
    /// health or rage values.
    /// </summary>
    public void LeftPunchHit()
    {
        if (PlayerScript.defence == true || PlayerScript.block == true)
        {
            fightsource.clip = punchsound;
            fightsource.Play();
        }
        else
        {
            Instantiate(blood, bloodposition.transform.position, bloodposition.transform.rotation);
            fightsource.clip = punchsound;
            fightsource.Play();
            gethitaudiosource.clip = gethitsound;
            gethitaudiosource.Play();
            if (PlayerScript.finalpunch == true)
            {
                if (PlayerScript.countdown == false)
                {
                    Timer.GetComponent<RoundTimer>().Timeup = true;

                    target.GetComponent<Animator>().Play("straightknockout");

                    stopAttacking();
                    GameManagerScript.Matchover = true;
                    Invoke("blackfade", 6);
                    Invoke("refreecall", 11f);
                }
                else
                    target.GetComponent<Animator>().Play("Gethit");
            }
            else
                target.GetComponent<Animator>().Play("Gethit");
        }
    }

    /// <summary>
    /// Light landed hit: enemy regen −0.1, player rage target +0.1, player health target −0.05.
    /// </summary>
    public void Straightrightpunch()
    {
        if (PlayerScript.defence == true || PlayerScript.block == true)
        {
            fightsource.clip = punchsound;
            fightsource.Play();
        }
        else
        {
            regenHealth -= 0.1f;
            PlayerScript.tempRage = PlayerScript.ragepower + 0.1f;
            PlayerScript.tempHealth = PlayerScript.Health - 0.05f;

            Instantiate(blood, bloodposition.transform.position, bloodposition.transform.rotation);
            fightsource.clip = punchsound;
            fightsource.Play();
            gethitaudiosource.clip = gethitsound;
            gethitaudiosource.Play();

            if (PlayerScript.finalpunch == true)
            {
                if (PlayerScript.countdown == false)
                {
                    Timer.GetComponent<RoundTimer>().Timeup = true;

                    target.GetComponent<Animator>().Play("straightknockout");

                    stopAttacking();
                    GameManagerScript.Matchover = true;
                    Invoke("blackfade", 6);
                    Invoke("refreecall", 11f);
                }
                else
                    target.GetComponent<Animator>().Play("Gethit");
            }
            else
                target.GetComponent<Animator>().Play("Gethit");
        }
    }

    /// <summary>
    /// Same amounts as Straightrightpunch; the three assignments don't depend on each other, so
    /// their order has no effect.
    /// </summary>
    public void Straightleftpunch()
    {
        if (PlayerScript.defence == true || PlayerScript.block == true)
        {
            fightsource.clip = punchsound;
            fightsource.Play();
        }
        else
        {
            PlayerScript.tempRage = PlayerScript.ragepower + 0.1f;
            regenHealth -= 0.1f;
            PlayerScript.tempHealth = PlayerScript.Health - 0.05f;

            Instantiate(blood, bloodposition.transform.position, bloodposition.transform.rotation);
            fightsource.clip = punchsound;
            fightsource.Play();
            gethitaudiosource.clip = gethitsound;
            gethitaudiosource.Play();

            if (PlayerScript.finalpunch == true)
            {
                if (PlayerScript.countdown == false)
                {
                    Timer.GetComponent<RoundTimer>().Timeup = true;

                    target.GetComponent<Animator>().Play("straightknockout");

                    stopAttacking();
                    GameManagerScript.Matchover = true;
                    Invoke("blackfade", 6);
                    Invoke("refreecall", 11f);
                }
                else
                    target.GetComponent<Animator>().Play("Gethit");
            }
            else
                target.GetComponent<Animator>().Play("Gethit");
        }
    }

    /// <summary>
    /// Deals the light-hit amounts but skips the finalpunch check, so a combo can never end the
    /// match. It always plays Gethit2.
    /// </summary>
    public void combopunch()
    {
        if (PlayerScript.defence == true || PlayerScript.block == true)
        {
            fightsource.clip = punchsound;
            fightsource.Play();
        }
        else
        {
            regenHealth -= 0.1f;
            PlayerScript.tempRage = PlayerScript.ragepower + 0.1f;
            PlayerScript.tempHealth = PlayerScript.Health - 0.05f;

            Instantiate(blood, bloodposition.transform.position, bloodposition.transform.rotation);
            fightsource.clip = punchsound;
            fightsource.Play();
            gethitaudiosource.clip = gethitsound;
            gethitaudiosource.Play();

            target.GetComponent<Animator>().Play("Gethit2");
        }
    }

    /// <summary>
    /// Deals the same heavy amounts as HookHit; a knockout plays leftknockout, otherwise
    /// rageleftgethit.
    /// </summary>
    public void rageleftgethit()
    {
        if (PlayerScript.defence == true || PlayerScript.block == true)
        {
            fightsource.clip = punchsound;
            fightsource.Play();
        }
        else
        {
            regenHealth -= 0.3f;
            PlayerScript.tempRage = PlayerScript.ragepower + 0.3f;
            PlayerScript.tempHealth = PlayerScript.Health - 0.2f;


            Instantiate(blood, bloodposition.transform.position, bloodposition.transform.rotation);
            fightsource.clip = punchsound;
            fightsource.Play();
            gethitaudiosource.clip = gethitsound;
            gethitaudiosource.Play();

            if (PlayerScript.finalpunch == true)
            {
                if (PlayerScript.countdown == false)
                {
                    Timer.GetComponent<RoundTimer>().Timeup = true;

                    target.GetComponent<Animator>().Play("leftknockout");

                    stopAttacking();
                    GameManagerScript.Matchover = true;
                    Invoke("blackfade", 6);
                    Invoke("refreecall", 11f);
                }
                else
                    target.GetComponent<Animator>().Play("rageleftgethit");
            }
            else
                target.GetComponent<Animator>().Play("rageleftgethit");
        }
    }

    /// <summary>
    /// Mirror of rageleftgethit with the right-side knockout and hit clips.
    /// </summary>
    public void ragerightgethit()
    {
        if (PlayerScript.defence == true || PlayerScript.block == true)
        {
            fightsource.clip = punchsound;
            fightsource.Play();
        }
        else
        {
            regenHealth -= 0.3f;
            PlayerScript.tempRage = PlayerScript.ragepower + 0.3f;
            PlayerScript.tempHealth = PlayerScript.Health - 0.2f;

            Instantiate(blood, bloodposition.transform.position, bloodposition.transform.rotation);
            fightsource.clip = punchsound;
            fightsource.Play();
            gethitaudiosource.clip = gethitsound;
            gethitaudiosource.Play();


            if (PlayerScript.finalpunch == true)
            {
                if (PlayerScript.countdown == false)
                {
                    Timer.GetComponent<RoundTimer>().Timeup = true;

                    target.GetComponent<Animator>().Play("rightknockout");

                    stopAttacking();
                    GameManagerScript.Matchover = true;
                    Invoke("blackfade", 6);
                    Invoke("refreecall", 11f);
                }
                else
                    target.GetComponent<Animator>().Play("ragerightgethit");
            }
            else
                target.GetComponent<Animator>().Play("ragerightgethit");
        }
    }

    public void resetEnemyAttacking()
    {
        enemyattacking = false;
    }

    /// <summary>
    /// Cancels only the repeating SelectedShot; hit methods already scheduled still run.
    /// </summary>
    public void stopAttacking()
    {
        CancelInvoke("SelectedShot");
    }

    /// <summary>
    /// Plays the fade on blackfadeinout and disables the player through the GameManagerScript on
    /// staticobject.
    /// </summary>
    public void blackfade()
    {
        blackfadeinout.GetComponent<Animator>().Play("fadeinfadeout");
        staticobject.GetComponent<GameManagerScript>().playerdisable();

    }

    public void refreecall()
    {
        // track is set here and cleared by MultiTrack 2 s later, so any further call within that
        // window, from this or any other instance, does nothing.
        if (track != true)
        {
            track = true;
            Invoke("MultiTrack", 2);
            Debug.Log("fromEnemyrefreecall");
            // FightCount 0 or 1 starts another referee cutscene and counts it; the third call, at
            // FightCount 2, shows the enemy win scene.
            if (staticobject.GetComponent<GameManagerScript>().FightCount < 2)
            {
                staticobject.GetComponent<GameManagerScript>().refreecutscene();
                staticobject.GetComponent<GameManagerScript>().FightCount = staticobject.GetComponent<GameManagerScript>().FightCount + 1;
            }
            else
            {
                Debug.Log("keep loving more");
                staticobject.GetComponent<GameManagerScript>().EnemywinScene();
            }
        }
        
    }


  

    /// <summary>
    /// Restores full health and clears Matchover. It also cancels any pending fade and referee
    /// call, so a knockout from before the reset cannot fire afterwards.
    /// </summary>
    public void ResetEnemy()
    {
        // Attacks resume 5 s after the reset.
        Invoke("SelectedShot", 5f);

        finalpunch = false;
        ragepower = 0;
        float startHealth = 1f;
        tempHealth = startHealth;
        regenHealth = startHealth;
        Health = startHealth;
        GameManagerScript.Matchover = false;
        // Fills are set directly so the bars jump to the new value instead of easing up from the
        // old one.
        regenHealthdisp.fillAmount = startHealth;
        Healthdisp.fillAmount = startHealth;
        enemyattacking = false;
        CancelInvoke("refreecall");
        CancelInvoke("blackfade");



    }

    /// <summary>
    /// Same as ResetEnemy but waits 15 s before the first attack.
    /// </summary>
    public void ResetEnemyEnergy()
    {
        Invoke("SelectedShot", 15f);

        finalpunch = false;
        ragepower = 0;
        float startHealth = 1f;
        tempHealth = startHealth;
        regenHealth = startHealth;
        Health = startHealth;
        GameManagerScript.Matchover = false;
        regenHealthdisp.fillAmount = startHealth;
        Healthdisp.fillAmount = startHealth;
        enemyattacking = false;
        CancelInvoke("refreecall");
        CancelInvoke("blackfade");




    }


    /// <summary>
    /// Restarts at half health, 0.5, with attacks resuming after 15 s.
    /// </summary>
    public void ResetHalfEnemyEnergy()
    {
        Invoke("SelectedShot", 15f);

        finalpunch = false;
        ragepower = 0;
        float startHealth = 0.5f;
        tempHealth = startHealth;
        regenHealth = startHealth;
        Health = startHealth;
        GameManagerScript.Matchover = false;
        regenHealthdisp.fillAmount = startHealth;
        Healthdisp.fillAmount = startHealth;
        enemyattacking = false;
        CancelInvoke("refreecall");
        CancelInvoke("blackfade");




    }

    /// <summary>
    /// Restarts at 0.7 health with attacks resuming after 5 s.
    /// </summary>
    public void ResetHalfmoreEnemyEnergy()
    {
        Invoke("SelectedShot", 5f);

        finalpunch = false;
        ragepower = 0;
        float startHealth = 0.7f;
        tempHealth = startHealth;
        regenHealth = startHealth;
        Health = startHealth;
        GameManagerScript.Matchover = false;
        regenHealthdisp.fillAmount = startHealth;
        Healthdisp.fillAmount = startHealth;
        enemyattacking = false;
        CancelInvoke("refreecall");
        CancelInvoke("blackfade");




    }

    /// <summary>
    /// Only cancels the pending fade and referee call; health, flags and the attack loop are left
    /// as they are.
    /// </summary>
    public void ResetNotEnemyEnergy()
    {
        CancelInvoke("refreecall");
        CancelInvoke("blackfade");

    }


    /// <summary>
    /// Reopens refreecall's guard 2 s after it was closed.
    /// </summary>
    private void MultiTrack()
    {
        track = false;
    }
}
