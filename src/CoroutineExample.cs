/*
 * Logs the start time, then starts a coroutine that logs the time every two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class CoroutineExample : MonoBehaviour
{
    private IEnumerator coroutine;

    void Start()
    {
        print("Starting " + Time.time);

    

        coroutine = WaitAndPrint(2.0f);
        StartCoroutine(coroutine);
    }

    // every 2 secconds perform the print()
    private IEnumerator WaitAndPrint(float waitTime)
    {
        // The loop has no exit; Unity ends the coroutine when this object is deactivated or
        // destroyed.
        while (true)
        {
            yield return new WaitForSeconds(waitTime);
            print("WaitAndPrint " + Time.time);
        }
    }
}
