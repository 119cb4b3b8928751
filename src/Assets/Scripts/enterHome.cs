/*
 * In Awake, shows the stored "wage" total as a percentage of "maxwage" and activates the two
 * objects whose purchase flags are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class enterHome : MonoBehaviour
{
    public Text fridgeDisplay;
    private float wagePercent;
    public GameObject wycieraczka;
    public GameObject telewizor;
    private void Awake()
    {
        // Dividing the int by a float makes this a float division; wage 48 with maxwage 200 gives
        // 24.0%.
        wagePercent = (PlayerPrefs.GetInt("wage") / PlayerPrefs.GetFloat("maxwage")) * 100;
        fridgeDisplay.text = wagePercent.ToString("n1") + "%";
        if (PlayerPrefs.GetInt("isbuy0") == 1)
        {
            wycieraczka.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isbuy11") == 1)
        {
            telewizor.SetActive(true);
        }
    }
}
