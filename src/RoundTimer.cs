using UnityEngine;

public class RoundTimer : MonoBehaviour
{
    public bool Timeup;
    public float roundtime = 180f;

    void Update()
    {
        // The round clock counts down until it runs out or a knockout stops it.
        if (Timeup == false)
        {
            roundtime -= Time.deltaTime;
            if (roundtime <= 0)
            {
                roundtime = 0;
                Timeup = true;
            }
        }
    }
}
