using UnityEngine;

public class EnemySelectionScript : MonoBehaviour
{
    // The chosen opponent in Quickplay; EnemyScript sets its attack speed from it.
    public static int enemyindex;
}
