/*
 * Offers three workshop actions that change PlayerPrefs values. makeLeweRejestracje trades 20 food
 * and 30 vodka for 4000 money and 24 xp, then calls statsManager.checkForEnd. makeByznes spends
 * 80000 to raise the byznes count. loanPiniunszki grants a single loan while isLoan is 0.
 */
using UnityEngine;

public class workshopSzwagierManager : MonoBehaviour
{

    private void Start()
    {
        
    }
    public void makeLeweRejestracje()
    {
        PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") - 20);
        PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") - 30);
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 4000);
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 24);
        statsManager.checkForEnd();
    }

    public void makeByznes()
    {
        // With less than 80000 nothing changes and no message is shown.
        if(PlayerPrefs.GetInt("money") >= 80000)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 80000);
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 32);
            PlayerPrefs.SetInt("byznes", PlayerPrefs.GetInt("byznes") + 1);
        }
    }

    public void loanPiniunszki()
    {
        // The loan pays 100000 and 128 xp and sets installment to 200; while isLoan stays 1, later
        // calls only show a refusal.
        if (PlayerPrefs.GetInt("isLoan") == 0)
        {
            PlayerPrefs.SetInt("isLoan", 1);
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 100000);
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 128);
            PlayerPrefs.SetInt("installment", 200);
        }
        else if (PlayerPrefs.GetInt("isLoan") == 1)
            statsManager.DisplayMessage("NAJPIERW PINIUNSZKI CWANIACZKU!");
    }

}
