/*
 * Runs a 30-second carp battle in which clicks, through collectKarp, must bring the shared
 * karpsLeft counter from 50 to zero. Running out of time resets the round, and reaching zero
 * stores isunlocked3 and completes the mission.
 */
using UnityEngine;
using UnityEngine.UI;

public class karpBattleManager : MonoBehaviour
{
    float time = 30;
    /// <summary>
    /// Static so collectKarp can decrement it directly; Start resets it because a static value
    /// survives scene loads.
    /// </summary>
    public static int karpsLeft = 50;
    public Text karpsLeftCounter;
    public Text timeCounter;

    private void Start()
    {
        karpsLeft = 50;
        statsManager.DisplayMessage("DO BOJU!!!");
    }

    private void Update()
    {
        // After the win is stored, every later frame returns here, so the completion below runs
        // only once.
        if (PlayerPrefs.GetInt("isunlocked3") == 1)
            return;

        // Checked before the decrement, so a lost round restarts at a full 30 seconds.
        if (time <= 0)
            lose();

        time -= Time.deltaTime;

        karpsLeftCounter.text = "POZOSTAŁO: " + karpsLeft.ToString();
        timeCounter.text = time.ToString("n1") + " SEK";

        // Enlarges the timer and turns it red for the final five seconds.
        if(time <= 5)
        {
            timeCounter.fontSize = 60;
            timeCounter.color = Color.red;
        }

        if(karpsLeft <= 0)
        {
            PlayerPrefs.SetInt("isunlocked3", 1);
            statsManager.CompleteMission("BITWA O KARPIA", "WYGRAJ BITWĘ O KARPIA W LYDLU");
            statsManager.DisplayMessage("MASZ KARPIA NA ŚWIĘTA!");
        }
    }

    private void lose()
    {
        time = 30;
        karpsLeft = 50;
        statsManager.DisplayMessage("DOSTAŁEŚ W RYJ KARPIEM!");
    }
}
