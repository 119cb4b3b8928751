/*
 * Refills food and vodka to the stored max when the object is clicked, at most once per wannaDelay
 * ticks of time, with the cooldown start held in a static field shared by every instance.
 */
using UnityEngine;

public class useWanna : MonoBehaviour {

    private static int currentTime = int.MinValue;
	// Use this for initialization
	void Start () {
        if (currentTime == int.MinValue)
        {
            // Seeded once so the first click succeeds: time 100 and delay 30 give 70, and 100 - 30
            // >= 70.
            currentTime = PlayerPrefs.GetInt("time") - PlayerPrefs.GetInt("wannaDelay");
        }
	}

    void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("time") - PlayerPrefs.GetInt("wannaDelay") >= currentTime)
        {
            currentTime = PlayerPrefs.GetInt("time");
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("max"));
            PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("max"));
            statsManager.DisplayMessage("Uzupełniono statystyki");
        }
        else
        {
            // Remaining wait time: delay 30, time 110 and last use 100 give 30 - 10 = 20.
            statsManager.DisplayMessage("Można użyć za: " + (PlayerPrefs.GetInt("wannaDelay") - (PlayerPrefs.GetInt("time") - currentTime)) + "s");
        }
        
    }
}
