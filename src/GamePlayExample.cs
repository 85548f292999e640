/*
 * Shows the unlock-all-upgrades or belt-pack panel when its method is called; neither method hides
 * a panel again.
 */
using UnityEngine;

public class GamePlayExample : MonoBehaviour
{
    public GameObject unlockallupgradesUI;
    public GameObject beltpackUI;

    public void unlockallupgrades()
    {
        unlockallupgradesUI.SetActive(true);
    }

    public void beltpack()
    {
        beltpackUI.SetActive(true);
    }
}
