/*
 * Shows what the next fridge upgrade requires and buys it. The saved "fridgeUpgrade" tier, 0 to 6,
 * maps to a required level and price through a switch table. The same table is used in Start and
 * again after a purchase, so both copies must stay in sync. A purchase deducts money, raises the
 * tier and adds 1000 to "maxwage". Tier 7 is treated as fully upgraded.
 */
using UnityEngine;
using UnityEngine.UI;

public class toolboxManager : MonoBehaviour {

    public Text reqLevel;
    public Text reqMoney;

    /// <summary>
    /// Both stay 0 until a switch case matches, so a tier outside 0 to 6 in Start shows level 0 and
    /// a price of 0.
    /// </summary>
    private int requieredLevel = 0;
    private int requieredMoney = 0;

	// Use this for initialization
	void Start () {

        switch (PlayerPrefs.GetInt("fridgeUpgrade"))
        {
            #region Casesand level check
            case 0:
                reqLevel.text = "Wymagany Poziom:1";
                requieredLevel = 1;
                requieredMoney = 1000;
                break;
            case 1:
                reqLevel.text = "Wymagany Poziom:4";
                requieredLevel = 4;
                requieredMoney = 5000;
                break;
            case 2:
                reqLevel.text = "Wymagany Poziom:8";
                requieredLevel = 8;
                requieredMoney = 20000;
                break;
            case 3:
                reqLevel.text = "Wymagany Poziom:12";
                requieredLevel = 12;
                requieredMoney = 50000;
                break;
            case 4:
                reqLevel.text = "Wymagany Poziom:16";
                requieredLevel = 16;
                requieredMoney = 100000;
                break;
            case 5:
                reqLevel.text = "Wymagany Poziom:20";
                requieredLevel = 20;
                requieredMoney = 150000;
                break;
            case 6:
                reqLevel.text = "Wymagany Poziom:24";
                requieredLevel = 24;
                requieredMoney = 300000;
                break;
            #endregion
        }
        // The labels set inside the cases are overwritten here with the same wording, built from
        // requieredLevel.
        reqLevel.text = "Wymagany Poziom:" + requieredLevel.ToString();
        reqMoney.text = "Ulepsz Lodówkę    " + requieredMoney.ToString() + "JC";
        // The colour reflects only the level requirement; money is checked only when buying.
        if (PlayerPrefs.GetInt("level") >= requieredLevel)
            reqLevel.color = Color.green;
        else
            reqLevel.color = Color.red;
	}

    public void upgradeFridge()
    {
        // Tier 7 is the cap; any other tier goes on to the money and level check.
        if (PlayerPrefs.GetInt("fridgeUpgrade") != 7)
        {
            if (PlayerPrefs.GetInt("money") >= requieredMoney && (PlayerPrefs.GetInt("level") >= requieredLevel))
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - requieredMoney);
                // Example: paying 20000 at tier 2 moves the fridge to tier 3, and the refresh
                // below then asks for level 12 and 50000.
                PlayerPrefs.SetInt("fridgeUpgrade", PlayerPrefs.GetInt("fridgeUpgrade") + 1);
                PlayerPrefs.SetFloat("maxwage", PlayerPrefs.GetFloat("maxwage") + 1000);
                statsManager.DisplayMessage("Zwiększono pojemność lodówki");
                //refresh
                switch (PlayerPrefs.GetInt("fridgeUpgrade"))
                {
                    #region Casesand level check
                    case 0:
                        reqLevel.text = "Wymagany Poziom:1";
                        requieredLevel = 1;
                        requieredMoney = 1000;
                        break;
                    case 1:
                        reqLevel.text = "Wymagany Poziom:4";
                        requieredLevel = 4;
                        requieredMoney = 5000;
                        break;
                    case 2:
                        reqLevel.text = "Wymagany Poziom:8";
                        requieredLevel = 8;
                        requieredMoney = 20000;
                        break;
                    case 3:
                        reqLevel.text = "Wymagany Poziom:12";
                        requieredLevel = 12;
                        requieredMoney = 50000;
                        break;
                    case 4:
                        reqLevel.text = "Wymagany Poziom:16";
                        requieredLevel = 16;
                        requieredMoney = 100000;
                        break;
                    case 5:
                        reqLevel.text = "Wymagany Poziom:20";
                        requieredLevel = 20;
                        requieredMoney = 150000;
                        break;
                    case 6:
                        reqLevel.text = "Wymagany Poziom:24";
                        requieredLevel = 24;
                        requieredMoney = 300000;
                        break;
                    #endregion
                }
                // After reaching tier 7 no case matches, so the fields and labels keep the price
                // just paid until the next click shows the cap message.
                reqLevel.text = "Wymagany Poziom:" + requieredLevel.ToString();
                reqMoney.text = "Ulepsz Lodówkę    " + requieredMoney.ToString() + "JC";
                if (PlayerPrefs.GetInt("level") >= requieredLevel)
                    reqLevel.color = Color.green;
                else
                    reqLevel.color = Color.red;
            }
            else
            {
                // Shown when either money or level falls short; nothing is changed.
                statsManager.DisplayMessage("Nie możesz ulepszyć lodówki!");
            }
        }
        else
        {
            statsManager.DisplayMessage("Lodówka jest ulepszona!");
        }
    }
}
