/*
 * Bench actions that change saved stats directly in PlayerPrefs: drinking, sleeping and selling.
 */
using UnityEngine;

public class benchManager : MonoBehaviour {

    int randomizer = 0;

    public void drinkPiwko()
    {
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 5);
        PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") + 20);
        PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") - 10);
        statsManager.checkForEnd();
    }
    public void sleepOnBench()
    {
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 5);
        PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("max"));
        PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("max"));
        // Money is scaled to 75% and truncated, so 1001 becomes 750; unlike drinkPiwko, this
        // action runs no end check.
        PlayerPrefs.SetInt("money", (int)(PlayerPrefs.GetInt("money") * 0.75f));
    }
    public void sellSzlugi()
    {
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 1);
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 200);
        // Range(0, 20) yields 0 to 19, so on average one sale in twenty is fined, and the fine
        // comes after the 200 has been added.
        randomizer = Random.Range(0, 20);
        if (randomizer == 10)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 10000);
            if (PlayerPrefs.GetInt("money") < 0)
                PlayerPrefs.SetInt("money", 0);
            statsManager.DisplayMessage("DOSTAŁEŚ MANDAT 10000JC");
        }
    }
}
