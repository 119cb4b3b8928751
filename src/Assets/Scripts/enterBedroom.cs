/*
 * Activates the bed and crib when their flags are 1 and keeps the "500+" countdown label updated.
 */
using UnityEngine;
using UnityEngine.UI;

public class enterBedroom : MonoBehaviour
{
    public GameObject bed;
    public GameObject crib;
    public Text pincetPlusCounter;
    void Start()
    {
        if (PlayerPrefs.GetInt("isbuy8") == 1)
        {
            bed.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isPioter") == 1)
        {
            crib.SetActive(true);
        }

        pincetPlusCounter.text = "500+ za: " + (10f - statsManager.getPincetTimer()).ToString("f1") + "s";

    }
    /// <summary>
    /// Runs at the fixed physics rate. The label shows 10 minus statsManager.getPincetTimer() to
    /// one decimal, so a timer of 3.2 shows "6.8s".
    /// </summary>
    void FixedUpdate()
    {
        pincetPlusCounter.text = "500+ za " + (10f - statsManager.getPincetTimer()).ToString("f1") + "s";
    }
}
