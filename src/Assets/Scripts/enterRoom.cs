/*
 * When the scene starts, activates each of the five room objects whose purchase flag (isbuy1, 3,
 * 4, 9 or 10) is 1, and shows the stored tire count.
 */
using UnityEngine;
using UnityEngine.UI;

public class enterRoom : MonoBehaviour
{
    public GameObject siateczka;
    public GameObject piec;
    public GameObject skrzyneczka;
    public GameObject lampa;
    public GameObject barek;

    public Text tireCounter;
    void Start()
    {
        if (PlayerPrefs.GetInt("isbuy1") == 1)
        {
            barek.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isbuy3") == 1)
        {
            skrzyneczka.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isbuy4") == 1)
        {
            siateczka.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isbuy9") == 1)
        {
            lampa.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isbuy10") == 1)
        {
            piec.SetActive(true);
        }

        // Shows the bare number, unlike the furnace label, which adds an "x" in front; a missing
        // key shows 0.
        tireCounter.text = PlayerPrefs.GetInt("tires").ToString();
    }

}
