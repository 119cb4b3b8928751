/*
 * Cooks two recipes from the eatManager inventory, each also using one tire. Zurek takes 2 cebula,
 * 2 kaszanka and 1 kartofle; bigos takes 3 burak, 1 kaszanka and 2 cebula; each yields two units.
 * A recipe checks ingredients first, then fridge capacity, then subtracts the inputs and adds the
 * output through eatManager's static methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class furnaceController : MonoBehaviour
{
    public Text tireCounter;
    void Start()
    {
        tireCounter.text = "x" + PlayerPrefs.GetInt("tires").ToString();
    }
    public void letsCookZurek()
    {
        
        if (PlayerPrefs.GetInt("cebula") >= 2 && PlayerPrefs.GetInt("kaszanka") >= 2 && PlayerPrefs.GetInt("kartofle") >= 1 && PlayerPrefs.GetInt("tires") >= 1)
        {
            // Capacity is checked against the current total before the ingredients' weight is
            // removed, so this check is stricter than addFood's own. For example, zurek needs wage
            // + 64 within "maxwage", although the net change is only 64 - 42 = +22.
            if (PlayerPrefs.GetInt("wage") + (eatManager.wage[5] * 2) > PlayerPrefs.GetFloat("maxwage"))
            {
                statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            }
            else
            {
                eatManager.subtractFood("cebula", 2);
                eatManager.subtractFood("kaszanka", 2);
                eatManager.subtractFood("kartofle", 1);
                PlayerPrefs.SetInt("tires", PlayerPrefs.GetInt("tires") - 1);

                // Runs after the subtractions, so addFood sees the lowered total and passes
                // whenever the check above passed.
                eatManager.addFood("zurek", 2);
                tireCounter.text = "x" + PlayerPrefs.GetInt("tires").ToString();
            }
        }

        else
        {
            statsManager.DisplayMessage("Brakuje składników!");
        }

    }

    public void letsCookBigos()
    {
 
        if (PlayerPrefs.GetInt("burak") >= 3 && PlayerPrefs.GetInt("kaszanka") >= 1 && PlayerPrefs.GetInt("cebula") >= 2 && PlayerPrefs.GetInt("tires") >= 1)
        {
            // Bigos removes 24 + 16 + 8 = 48 weight and adds 2 * 32 = 64, a net +16.
            if (PlayerPrefs.GetInt("wage") + (eatManager.wage[4] * 2) > PlayerPrefs.GetFloat("maxwage"))
            {
                statsManager.DisplayMessage("Za mało miejsca w lodówce!");
            }
            else
            {
                eatManager.subtractFood("burak", 3);
                eatManager.subtractFood("kaszanka", 1);
                eatManager.subtractFood("cebula", 2);
                PlayerPrefs.SetInt("tires", PlayerPrefs.GetInt("tires") - 1);

                eatManager.addFood("bigos", 2);
                tireCounter.text = "x" + PlayerPrefs.GetInt("tires").ToString();
            }
        }

        else
        {
            statsManager.DisplayMessage("Brakuje składników!");
        }
    }
}
