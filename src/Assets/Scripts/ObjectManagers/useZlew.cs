/*
 * Each click adds one "burak", with a two-second cooldown measured against the saved "time"
 * counter.
 */
using UnityEngine;

public class useZlew : MonoBehaviour {

    private int currentTime;
	// Use this for initialization
	void Start () {
        // Starting two seconds back lets the first click pass at once.
        currentTime = PlayerPrefs.GetInt("time") - 2;
	}

    void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("time") - 2 >= currentTime)
        {
            eatManager.addFood("burak", 1);
            if (PlayerPrefs.GetInt("wage") + eatManager.wage[2] <= PlayerPrefs.GetFloat("maxwage"))
            {
                // The cooldown restarts only when the fit check passes.
                currentTime = PlayerPrefs.GetInt("time");
                statsManager.DisplayMessage("DARMOWY BURAK!!!");
            }
        }
        else
        {
            // Shows the wait left: with time 101 and a use at 100, it shows 1s.
            statsManager.DisplayMessage("Można użyć za: " + (2 - (PlayerPrefs.GetInt("time") - currentTime)) + "s");
        }
    }
}
