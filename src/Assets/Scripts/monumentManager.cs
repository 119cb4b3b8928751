using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sells bribe levels stored in the bribe key, from 0 to 9. setBribeLevel maps the current level to
/// the price of the next one and shows the matching reward-chance text. giveBribe pays that price
/// and advances the level. At level 9 the price is 0, which marks the end of the sequence and hides
/// the purchase texts. stealPomnik separately spends 100000 to load the pomnik scene.
/// </summary>
public class monumentManager : MonoBehaviour
{
    public Text chanceDisplay;
    public Text bribeCost;
    public Text extraTime;
    public Text extraChance;
    public Text bribeDisplay;
    /// <summary>
    /// Price of the next bribe level; 0 means no further level can be bought.
    /// </summary>
    int cost;

    private void Start()
    {
        setBribeLevel();
    }

    void setBribeLevel()
    {
        // A level outside 0 to 9 matches no case, so cost keeps its previous value, 0 on first
        // call.
        switch (PlayerPrefs.GetInt("bribe"))
        {
            case 0:
                cost = 10000;
                break;
            case 1:
                cost = 15000;
                break;
            case 2:
                cost = 25000;
                break;
            case 3:
                cost = 40000;
                break;
            case 4:
                cost = 100000;
                break;
            case 5:
                cost = 200000;
                break;
            case 6:
                cost = 500000;
                break;
            case 7:
                cost = 1000000;
                break;
            case 8:
                cost = 2500000;
                break;
            case 9:
                cost = 0;
                break;
        }
        bribeCost.text = "-" + cost.ToString() + "JC";
        // Uses the same 10 + 10 × bribe formula as collectReward, so bribe 3 shows +40%.
        chanceDisplay.text = "+" + (10 + PlayerPrefs.GetInt("bribe") * 10).ToString() + "% SZANSY NA LOSOWE ŁUPY ZA KAŻDYM KLIKNIĘCIEM";
        if(cost == 0)
        {
            bribeCost.gameObject.SetActive(false);
            extraChance.gameObject.SetActive(false);
            extraTime.gameObject.SetActive(false);
            bribeDisplay.text = "Strażnika zwinęła policja po anonimowym donosie zatroskanego somsiada...";
        }
    }

    public void giveBribe()
    {
        // Checking cost first keeps the maxed level from being bought even with enough money.
        if (cost != 0 && PlayerPrefs.GetInt("money") >= cost)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - cost);
            PlayerPrefs.SetInt("bribe", PlayerPrefs.GetInt("bribe") + 1);
            // Refreshes the texts for the new level: paying 10000 at level 0 moves to level 1 and
            // shows 15000.
            setBribeLevel();
        }
        else if (cost == 0)
            statsManager.DisplayMessage("NI MA KOMU DAĆ W ŁAPĘ!");
        else if (PlayerPrefs.GetInt("money") < cost)
            statsManager.DisplayMessage("ZA TYLE TO MI SIĘ NAWET RĘKI NIE OPŁACA PODNOSIĆ");
    }

    public void stealPomnik()
    {
        // Gives no message when money is short; the click simply does nothing.
        if(PlayerPrefs.GetInt("money") >= 100000)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 100000);
            Application.LoadLevel("pomnik");
        }
    }
}
