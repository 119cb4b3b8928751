/*
 * Keeps a seven-item food inventory in PlayerPrefs. Each item has its own count key, and all items
 * share a running "wage" total that is checked against "maxwage". Eating raises a "food" meter,
 * which configureFood caps at "max". The UI eat methods spend one unit each, while the static
 * addFood and subtractFood let other scripts, such as furnaceController, move stock in bulk. Index
 * i in wage, foodValue and valueCounter refers to the same item, in the order listed beside wage,
 * so a change to item order has to be made in all three arrays and in the key strings.
 */
using UnityEngine;
using UnityEngine.UI;

public class eatManager : MonoBehaviour
{

    /// <summary>
    /// Needs at least seven entries, because changeValues writes the count of item i into entry i.
    /// </summary>
    public Text[] valueCounter;
    /// <summary>
    /// Shows the raw stored "wage" total, not a percentage.
    /// </summary>
    public Text wageCounter;
    /// <summary>
    /// Amount each item adds to the "food" meter, filled in Start; index 4 (bigos), for example,
    /// adds 80.
    /// </summary>
    private float[] foodValue;
    /// <summary>
    /// Weight of one unit of each item. It is static and public so furnaceController can use it in
    /// its own capacity check. Three kaszanka weigh 3 * 16 = 48.
    /// </summary>
    public static int[] wage = { 16, 4, 8, 2, 32, 32, 24};          //kaszanka, cebula, burak, kartofle, bigos, zurek, chleb



    /// <summary>
    /// Labels are refreshed and the meter is clamped when the scene starts, so a value left above
    /// "max" is trimmed before the first click.
    /// </summary>
    private void Start()
    {
        foodValue = new float[7];
        foodValue[0] = 15f;
        foodValue[1] = 4f;
        foodValue[2] = 6f;
        foodValue[3] = 2f;
        foodValue[4] = 80f;
        foodValue[5] = 80f;
        foodValue[6] = 20f;
        changeValues();
        configureFood();
    }
     /// <summary>
     /// Missing keys read as 0, so a fresh save shows "x0" on every label.
     /// </summary>
     void changeValues()
    {
        valueCounter[0].text = "x" + PlayerPrefs.GetInt("kaszanka").ToString();
        valueCounter[1].text = "x" + PlayerPrefs.GetInt("cebula").ToString();
        valueCounter[2].text = "x" + PlayerPrefs.GetInt("burak").ToString();
        valueCounter[3].text = "x" + PlayerPrefs.GetInt("kartofle").ToString();
        valueCounter[4].text = "x" + PlayerPrefs.GetInt("bigos").ToString();
        valueCounter[5].text = "x" + PlayerPrefs.GetInt("zurek").ToString();
        valueCounter[6].text = "x" + PlayerPrefs.GetInt("chleb").ToString();
        wageCounter.text = PlayerPrefs.GetInt("wage").ToString();
    }
    /// <summary>
    /// Only ever lowers the meter. For example, food 90 with max 100 becomes 170 after a bigos
    /// (+80) and is cut back to 100.
    /// </summary>
    void configureFood()
    {
        if (PlayerPrefs.GetFloat("food") > PlayerPrefs.GetFloat("max"))
        {
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("max"));
        }
    }
    /// <summary>
    /// Runs only when at least one unit is in stock and the meter is below "max", so a full meter
    /// blocks eating.
    /// </summary>
    public void eatKaszanka()
    {
        if (PlayerPrefs.GetInt("kaszanka") > 0 && PlayerPrefs.GetFloat("food") < PlayerPrefs.GetFloat("max"))
        {
            PlayerPrefs.SetInt("kaszanka", PlayerPrefs.GetInt("kaszanka") - 1);
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") + foodValue[0]);
            // Taking out the unit's weight keeps "wage" equal to the sum of each count times its
            // weight.
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[0]);
            changeValues();
            configureFood();
        }
    }
    /// <summary>
    /// Same steps as eatKaszanka, for cebula: 4 weight out, 4 food in.
    /// </summary>
    public void eatCebula()
    {
        if (PlayerPrefs.GetInt("cebula") > 0 && PlayerPrefs.GetFloat("food") < PlayerPrefs.GetFloat("max"))
        {
            PlayerPrefs.SetInt("cebula", PlayerPrefs.GetInt("cebula") - 1);
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") + foodValue[1]);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[1]);
            changeValues();
            configureFood();
        }
    }
    /// <summary>
    /// Same pattern for burak: 8 weight out, 6 food in.
    /// </summary>
    public void eatBurak()
    {
        if (PlayerPrefs.GetInt("burak") > 0 && PlayerPrefs.GetFloat("food") < PlayerPrefs.GetFloat("max"))
        {
            PlayerPrefs.SetInt("burak", PlayerPrefs.GetInt("burak") - 1);
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") + foodValue[2]);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[2]);
            changeValues();
            configureFood();
        }
    }
    /// <summary>
    /// Same pattern for kartofle: 2 weight out, 2 food in.
    /// </summary>
    public void eatKartofle()
    {
        if (PlayerPrefs.GetInt("kartofle") > 0 && PlayerPrefs.GetFloat("food") < PlayerPrefs.GetFloat("max"))
        {
            PlayerPrefs.SetInt("kartofle", PlayerPrefs.GetInt("kartofle") - 1);
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") + foodValue[3]);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[3]);
            changeValues();
            configureFood();
        }
    }
    /// <summary>
    /// Same pattern for bigos: 32 weight out, 80 food in.
    /// </summary>
    public void eatBigos()
    {
        if (PlayerPrefs.GetInt("bigos") > 0 && PlayerPrefs.GetFloat("food") < PlayerPrefs.GetFloat("max"))
        {
            PlayerPrefs.SetInt("bigos", PlayerPrefs.GetInt("bigos") - 1);
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food")+foodValue[4]);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[4]);
            changeValues();
            configureFood();
        }
    }
    /// <summary>
    /// Same pattern for zurek: 32 weight out, 80 food in.
    /// </summary>
    public void eatZurek()
    {
        if (PlayerPrefs.GetInt("zurek") > 0 && PlayerPrefs.GetFloat("food") < PlayerPrefs.GetFloat("max"))
        {
            PlayerPrefs.SetInt("zurek", PlayerPrefs.GetInt("zurek") - 1);
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") + foodValue[5]);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[5]);
            changeValues();
            configureFood();
        }
    }
	/// <summary>
	/// Same pattern for chleb: 24 weight out, 20 food in.
	/// </summary>
	public void eatChleb()
    {
        if (PlayerPrefs.GetInt("chleb") > 0 && PlayerPrefs.GetFloat("food") < PlayerPrefs.GetFloat("max"))
        {
            PlayerPrefs.SetInt("chleb", PlayerPrefs.GetInt("chleb") - 1);
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") + foodValue[6]);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[6]);
            changeValues();
            configureFood();
        }
    }

    /// <summary>
    /// Adds value units of the named item only if the new total stays within "maxwage". Otherwise
    /// nothing is stored and the over-capacity message is shown, so a batch is accepted or rejected
    /// whole. A type that matches no branch is ignored without a message. Example: with wage 180
    /// and maxwage 200, adding 2 zurek gives 180 + 64 = 244 &gt; 200, so it is rejected.
    /// </summary>
    public static void addFood(string type, int value)
    {
        if (type == "kaszanka")
        {
            // The int sum is compared with the float limit, and a total exactly equal to "maxwage"
            // still passes.
            if(PlayerPrefs.GetInt("wage") + (wage[0] * value) > PlayerPrefs.GetFloat("maxwage"))
            {
                statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            }
            else
            {
                PlayerPrefs.SetInt("kaszanka", PlayerPrefs.GetInt("kaszanka") + value);
                // The count and the total are updated together so they stay in step.
                PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") + wage[0] * value);
            }
        }

        else if (type == "cebula")
        {
            if (PlayerPrefs.GetInt("wage") + (wage[1] * value) > PlayerPrefs.GetFloat("maxwage"))
            {
                statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            }
            else
            {
                PlayerPrefs.SetInt("cebula", PlayerPrefs.GetInt("cebula") + value);
                PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") + wage[1] * value);
            }
        }

        else if (type == "burak")
        {
            if (PlayerPrefs.GetInt("wage") + (wage[2] * value) > PlayerPrefs.GetFloat("maxwage"))
            {
                statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            }
            else
            {
                PlayerPrefs.SetInt("burak", PlayerPrefs.GetInt("burak") + value);
                PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") + wage[2] * value);
            }
        }

        else if (type == "kartofle")
        {
            if (PlayerPrefs.GetInt("wage") + (wage[3] * value) > PlayerPrefs.GetFloat("maxwage"))
            {
                statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            }
            else
            {
                PlayerPrefs.SetInt("kartofle", PlayerPrefs.GetInt("kartofle") + value);
                PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") + wage[3] * value);
            }
        }

        else if (type == "bigos")
        {
            if (PlayerPrefs.GetInt("wage") + (wage[4] * value) > PlayerPrefs.GetFloat("maxwage"))
            {
                statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            }
            else
            {
                PlayerPrefs.SetInt("bigos", PlayerPrefs.GetInt("bigos") + value);
                PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") + wage[4] * value);
            }
        }

        else if (type == "zurek")
        {
            if (PlayerPrefs.GetInt("wage") + (wage[5] * value) > PlayerPrefs.GetFloat("maxwage"))
            {
                statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            }
            else
            {
                PlayerPrefs.SetInt("zurek", PlayerPrefs.GetInt("zurek") + value);
                PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") + wage[5] * value);
            }
        }

        else if (type == "chleb")
        {
            if (PlayerPrefs.GetInt("wage") + (wage[6] * value) > PlayerPrefs.GetFloat("maxwage"))
            {
                statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            }
            else
            {
                PlayerPrefs.SetInt("chleb", PlayerPrefs.GetInt("chleb") + value);
                PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") + wage[6] * value);
            }
        }
    }

    /// <summary>
    /// Takes value units of the named item, and their weight, out of "wage" without checking stock
    /// or capacity; furnaceController checks the counts before calling it. Unknown types are
    /// ignored.
    /// </summary>
    public static void subtractFood(string type, int value)
    {
        if (type == "kaszanka")
        {
            PlayerPrefs.SetInt("kaszanka", PlayerPrefs.GetInt("kaszanka") - value);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[0] * value);

        }

        else if (type == "cebula")
        {
            PlayerPrefs.SetInt("cebula", PlayerPrefs.GetInt("cebula") - value);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[1] * value);

        }

        else if (type == "burak")
        {
            PlayerPrefs.SetInt("burak", PlayerPrefs.GetInt("burak") - value);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[2] * value);

        }
        else if (type == "kartofle")
        {
            PlayerPrefs.SetInt("kartofle", PlayerPrefs.GetInt("kartofle") - value);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[3] * value);
        }

        else if (type == "bigos")
        {
            PlayerPrefs.SetInt("bigos", PlayerPrefs.GetInt("bigos") - value);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[4] * value);
        }

        else if (type == "zurek")
        {
            PlayerPrefs.SetInt("zurek", PlayerPrefs.GetInt("zurek") - value);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[5] * value);
        }

        else if (type == "chleb")
        {
            PlayerPrefs.SetInt("chleb", PlayerPrefs.GetInt("chleb") - value);
            PlayerPrefs.SetInt("wage", PlayerPrefs.GetInt("wage") - wage[6] * value);
        }
    }

}
