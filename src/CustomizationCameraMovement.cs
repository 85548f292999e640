using UnityEngine;

public class CustomizationCameraMovement : MonoBehaviour
{
    public static CustomizationCameraMovement ccm;
    public GameObject[] items;

    void Start()
    {
        ccm = this;
    }

    // Every shop item shows its buy or select buttons again, after one was unlocked.
    public void updatedisplayprice()
    {
        foreach (GameObject item in items)
        {
            item.SendMessage("displayprice");
        }
    }
}
