/*
 * Lets the player drink from three stored stocks. Each drink raises the saved "vodka" level by a
 * fixed amount capped at "max", uses one unit of stock and counts the drink. The on-screen
 * counters refresh at start and after each successful drink.
 */
using UnityEngine;
using UnityEngine.UI;

public class barekManager : MonoBehaviour {

    public Text flachaCounter, piwoCounter, vodkaCounter;

    private void Start()
    {
        setCounters();
    }

    public void drinkFlacha()
    {
        // Refused when the level is already at or above max or the "v2" stock is empty; nothing
        // changes then.
        if(PlayerPrefs.GetFloat("vodka") < PlayerPrefs.GetFloat("max") && PlayerPrefs.GetInt("v2")>0)
        {
            PlayerPrefs.SetInt("drinkF", PlayerPrefs.GetInt("drinkF") + 1);
            PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") + 10);

            PlayerPrefs.SetInt("v2", PlayerPrefs.GetInt("v2") - 1);

            // The addition can overshoot, so it is clamped. At 95 with max 100, adding 10 gives
            // 105, which is stored as 100.
            if (PlayerPrefs.GetFloat("vodka") > PlayerPrefs.GetFloat("max"))
            {
                PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("max"));
            }
            setCounters();
        }


    }

    public void drinkPiwo()
    {
        if (PlayerPrefs.GetFloat("vodka") < PlayerPrefs.GetFloat("max") && PlayerPrefs.GetInt("v3") > 0)
        {
            PlayerPrefs.SetInt("drinkB", PlayerPrefs.GetInt("drinkB") + 1);
            PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") + 5);

            PlayerPrefs.SetInt("v3", PlayerPrefs.GetInt("v3") - 1);

            if (PlayerPrefs.GetFloat("vodka") > PlayerPrefs.GetFloat("max"))
            {
                PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("max"));
            }
            setCounters();
        }
    }

    public void drinkVodka()
    {
        if (PlayerPrefs.GetFloat("vodka") < PlayerPrefs.GetFloat("max") && PlayerPrefs.GetInt("v1") > 0)
        {
            PlayerPrefs.SetInt("drinkV", PlayerPrefs.GetInt("drinkV") + 1);
            // Adds 18, the largest of the three amounts (flacha adds 10, piwo adds 5).
            PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") + 18);

            PlayerPrefs.SetInt("v1", PlayerPrefs.GetInt("v1") - 1);

            if (PlayerPrefs.GetFloat("vodka") > PlayerPrefs.GetFloat("max"))
            {
                PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("max"));
            }
            setCounters();
        }
    }

    /// <summary>
    /// Counter mapping: v2 goes to flacha, v3 to piwo, v1 to vodka.
    /// </summary>
    void setCounters()
    {
        flachaCounter.text = PlayerPrefs.GetInt("v2").ToString();
        piwoCounter.text = PlayerPrefs.GetInt("v3").ToString();
        vodkaCounter.text = PlayerPrefs.GetInt("v1").ToString();
    }

}
