// Stand-in for NGUI's UISprite: only the fill amount that the enemy's bars set.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public float fillAmount;
}
