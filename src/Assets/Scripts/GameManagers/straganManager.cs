/*
 * Runs a market stall screen: on start it shows a random caption in the speech-bubble text, and
 * each public buy method, called from a UI button, checks limits, takes money and adds goods. Food
 * purchases first compare the current fridge weight plus the item's weight from eatManager.wage
 * against the stored maximum, and only then check money. Drink purchases require the isbuy1 flag
 * instead. Purchase state lives in PlayerPrefs keys that eatManager and statsManager also use.
 */
using UnityEngine;
using UnityEngine.UI;

public class straganManager : MonoBehaviour {

    /// <summary>
    /// Speech-bubble text: set to a random line on start and replaced by each purchase's reply.
    /// </summary>
    public Text cloudCaption;
    /// <summary>
    /// Prefab cloned on each successful purchase and destroyed after two seconds, so overlapping
    /// purchases each play their own copy.
    /// </summary>
    public GameObject buySound;

    /// <summary>
    /// Index of the caption picked in Start; not read anywhere else.
    /// </summary>
    private int randomizer;
    private string[] captions;

	// Use this for initialization
	void Start () {
        captions = new string[6] {"Co podać kierowniku?", 
                                    "Kiełbasy, browary i inne towary ja tu mam!",
                                    "Pryma sort wódeczka!",
                                    "Jak piuntek to jeno do monopolowego, bo wódeczka tam sram pam pam...",
                                    "Kopsnij piątaka, królu złoty",
                                    "Panie chluśniem bo uśniem!"};
        // With int arguments Random.Range excludes the upper bound, so this yields 0 to 5, always
        // a valid index into the six captions.
        randomizer = Random.Range(0, captions.Length);
        cloudCaption.text = captions[randomizer];
	}

    #region BuyingMethods
    public void buy1()
    {
        // The capacity check comes before the money check, so a full fridge never costs money. For
        // example, a current weight of 48, an item weight of 3 and a maxwage of 50 give 51 > 50,
        // which rejects the purchase.
        if (PlayerPrefs.GetInt("wage") + eatManager.wage[1] > PlayerPrefs.GetFloat("maxwage"))
        {
            statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            return;
        }
        // Money equal to the price is enough: with exactly 10 the balance drops to 0, never below.
        if (PlayerPrefs.GetInt("money") >= 10)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 10);
            eatManager.addFood("cebula", 1);
            cloudCaption.text = "Dobry wybór kierowniku";
            GameObject temp = Instantiate(buySound);
            Destroy(temp, 2.0f);
                
        }
        else
        {
            cloudCaption.text = "Ni ma nic za darmo";
        }
    }
    public void buy2()
    {
        // Same flow as buy1, with the weight read from index 2 and a price of 15.
        if (PlayerPrefs.GetInt("wage") + eatManager.wage[2] > PlayerPrefs.GetFloat("maxwage"))
        {
            statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            return;
        }
        if (PlayerPrefs.GetInt("money") >= 15)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 15);
            eatManager.addFood("burak", 1);
            cloudCaption.text = "Dobry wybór kierowniku";
            GameObject temp = Instantiate(buySound);
            Destroy(temp, 2.0f);
        }
        else
        {
            cloudCaption.text = "Ni ma nic za darmo";
        }
    }
    public void buy3()
    {
        if (PlayerPrefs.GetInt("wage") + eatManager.wage[3] > PlayerPrefs.GetFloat("maxwage"))
        {
            statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            return;
        }
        if (PlayerPrefs.GetInt("money") >= 8)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 8);
            eatManager.addFood("kartofle", 1);
            cloudCaption.text = "Dobry wybór kierowniku";
            GameObject temp = Instantiate(buySound);
            Destroy(temp, 2.0f);
        }
        else
        {
            cloudCaption.text = "Ni ma nic za darmo";
        }
    }
    public void buy4()
    {
        // This item's weight is read from index 6 of eatManager.wage, while its price is 40.
        if (PlayerPrefs.GetInt("wage") + eatManager.wage[6] > PlayerPrefs.GetFloat("maxwage"))
        {
            statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            return;
        }
        if (PlayerPrefs.GetInt("money") >= 40)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 40);
            eatManager.addFood("chleb", 1);
            cloudCaption.text = "Dobry wybór kierowniku";
            GameObject temp = Instantiate(buySound);
            Destroy(temp, 2.0f);
        }
        else
        {
            cloudCaption.text = "Ni ma nic za darmo";
        }
    }
    public void buy5()
    {
        if (PlayerPrefs.GetInt("wage") + eatManager.wage[0] > PlayerPrefs.GetFloat("maxwage"))
        {
            statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            return;
        }
        if (PlayerPrefs.GetInt("money") >= 35)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 35);
            eatManager.addFood("kaszanka", 1);
            cloudCaption.text = "Dobry wybór kierowniku";
            GameObject temp = Instantiate(buySound);
            Destroy(temp, 2.0f);
        }
        else
        {
            cloudCaption.text = "Ni ma nic za darmo";
        }
    }
    public void buyWorek()
    {
        // The bundle sums the weights of all five items in one check, so either all five are added
        // or none are.
        if (PlayerPrefs.GetInt("wage") + eatManager.wage[0] + eatManager.wage[1] + eatManager.wage[2] + eatManager.wage[3] + eatManager.wage[6] > PlayerPrefs.GetFloat("maxwage"))
        {
            statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            return;
        }
        // The bundle price of 99 is lower than the five single prices summed (35 + 10 + 15 + 8 +
        // 40 = 108).
        if(PlayerPrefs.GetInt("money") >= 99)
        {
            // Money is deducted once for the whole bundle, then each item is added to the food
            // store one at a time.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 99);
            eatManager.addFood("cebula", 1);
            eatManager.addFood("kaszanka", 1);
            eatManager.addFood("burak", 1);
            eatManager.addFood("kartofle", 1);
            eatManager.addFood("chleb", 1);
            cloudCaption.text = "Koszyczek na każdą okazję!";
            GameObject temp = Instantiate(buySound);
            Destroy(temp, 2.0f);
        }
        else
        {
            cloudCaption.text = "Ni ma nic za darmo";
        }
    }
    public void stealKarp()
    {
        // At level 12 or higher, the stats UI is hidden before the battle scene loads; below that,
        // only a message is shown.
        if (PlayerPrefs.GetInt("level") >= 12)
        {
            statsManager.LoadUI(false);
            Application.LoadLevel("karpBattle");
        }
        else if (PlayerPrefs.GetInt("level") < 12)
            statsManager.DisplayMessage("MASZ ZA NISKI POZIOM");
    }
    public void buy6()
    {
        // Tires are counted in their own key, so this purchase has no fridge weight check.
        if (PlayerPrefs.GetInt("money") >= 12)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 12);
            PlayerPrefs.SetInt("tires", PlayerPrefs.GetInt("tires") + 1);
            cloudCaption.text = "Panie, te opony to dobre na opał są...";
            GameObject temp = Instantiate(buySound);
            Destroy(temp, 2.0f);
        }
        else
        {
            cloudCaption.text = "Ni ma nic za darmo";
        }
    }
    public void buy7()
    {
        // Drinks need isbuy1 set to any non-zero value; without it, neither money nor stock
        // changes, and the bubble text stays as it was.
        if (PlayerPrefs.GetInt("isbuy1") != 0)
        {
            if (PlayerPrefs.GetInt("money") >= 120)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 120);
                // Each drink adds one to its own counter key: v1, v2 or v3.
                PlayerPrefs.SetInt("v1", PlayerPrefs.GetInt("v1") + 1);
                cloudCaption.text = "Pryma sort wybór";
                GameObject temp = Instantiate(buySound);
                Destroy(temp, 2.0f);
            }
            else
            {
                cloudCaption.text = "Ni ma nic za darmo";
            }
        }
        else
        {
            statsManager.DisplayMessage("Potrzebujesz barek z wódeczką!");
        }
    }
    public void buy8()
    {
        if (PlayerPrefs.GetInt("isbuy1") != 0)
        {
            if (PlayerPrefs.GetInt("money") >= 65)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 65);
                PlayerPrefs.SetInt("v2", PlayerPrefs.GetInt("v2") + 1);
                cloudCaption.text = "Dobra, a jaka mocna";
                GameObject temp = Instantiate(buySound);
                Destroy(temp, 2.0f);
            }
            else
            {
                cloudCaption.text = "Ni ma nic za darmo";
            }
        }
        else
        {
            statsManager.DisplayMessage("Potrzebujesz barek z wódeczką!");
        }
    }
    public void buy9()
    {
        if (PlayerPrefs.GetInt("isbuy1") != 0)
        {
            if (PlayerPrefs.GetInt("money") >= 20)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 20);
                PlayerPrefs.SetInt("v3", PlayerPrefs.GetInt("v3") + 1);
                cloudCaption.text = "Chluśnij sobie kierowniku!";
                GameObject temp = Instantiate(buySound);
                Destroy(temp, 2.0f);
            }
            else
            {
                cloudCaption.text = "Ni ma nic za darmo";
            }
        }
        else
        {
            statsManager.DisplayMessage("Potrzebujesz barek z wódeczką!");
        }
    }
    #endregion

    public void workAtMonopolowy()
    {
        // Costs and rewards are applied unconditionally; for example, food 50 becomes 30 and money
        // 100 becomes 400.
        PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") - 20);
        PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") - 10);
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 300);
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 8);
        // Runs last so it sees the updated food, vodka, money and xp values.
        statsManager.checkForEnd();
    }
}
