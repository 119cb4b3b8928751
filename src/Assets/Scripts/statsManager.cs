/*
 * Acts as a persistent manager that ticks the saved economy and survival stats and owns the shared
 * UI. Awake caches the music source and the first three children (game UI, message template,
 * mission-complete template) in static fields. It also resets some PlayerPrefs values and keeps
 * the object alive across scenes. FixedUpdate applies income, loan instalments, drink timers and
 * bimber sales once per accumulated second, and redraws the counters on every step. Static helpers
 * let other scripts show messages, report missions, toggle the UI and music, and end a run. Awake
 * must run before any static helper is called, because they use the cached objects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class statsManager : MonoBehaviour
{


    /// <summary>
    /// Static, so scripts in any scene can reach the UI; Awake sets it from child 0.
    /// </summary>
    static GameObject gameUI = null;

    /// <summary>
    /// Set by checkForEnd to 1 when food ran out or 2 when vodka did; a non-zero value sends the
    /// game to the koniec scene.
    /// </summary>
    public static int type;
    static GameObject Message;
    static GameObject messageCompleteUI;
    public Text moneyDisplay;
    public Text foodDisplay;
    public Text vodkaDisplay;
    private float timer;
    /// <summary>
    /// Counts seconds toward the 10-second isPioter payout; it is public static so that
    /// getPincetTimer can return it.
    /// </summary>
    public static float pincetPlusTimer ;
    private static AudioSource gameMusic;

    void Awake()
    {
        gameMusic = GetComponent<AudioSource>();
        gameMusic.volume = 0;
        // wannaDelay is reset on each Awake to 60, or to 20 once product 6 has been bought
        // (isbuy6).
        PlayerPrefs.SetInt("wannaDelay", 60);

        if (PlayerPrefs.GetInt("isbuy6") == 1)
        {
            PlayerPrefs.SetInt("wannaDelay", 20);
        }

        gameUI = transform.GetChild(0).gameObject;
        gameUI.SetActive(false);

        Message = transform.GetChild(1).gameObject;
        Message.SetActive(false);


        messageCompleteUI = transform.GetChild(2).gameObject;
        messageCompleteUI.SetActive(false);
        // max caps vodka and is the base for the low-stat warnings; it restarts at 100 here, and
        // CompleteMission adds 50 per call.
        PlayerPrefs.SetFloat("max", 100);

        // Keeps this object, and with it the cached children and music source, alive across scene
        // loads.
        DontDestroyOnLoad(gameObject);

        moneyDisplay.text = PlayerPrefs.GetInt("money").ToString();
        foodDisplay.text = PlayerPrefs.GetFloat("food").ToString("0");
        vodkaDisplay.text = PlayerPrefs.GetFloat("vodka").ToString("0");
    }

    void FixedUpdate()
    {
        // Time.deltaTime inside FixedUpdate returns the fixed timestep, so both timers count
        // simulated seconds.
        pincetPlusTimer += Time.deltaTime;
        timer += Time.deltaTime;

        // The timer is set to 0 rather than reduced by 1, so a tick reached at 1.02 seconds starts
        // the next count from 0.
        if (timer >= 1)
        {
            timer = 0;

            if (PlayerPrefs.GetInt("money") > 2000000000)
            {
                // 2,000,000,000 is kept below int's limit of 2,147,483,647 before this tick's
                // income is added.
                PlayerPrefs.SetInt("money", 2000000000);
            }

            else if (PlayerPrefs.GetInt("money") <= -100000000)
            {
                PlayerPrefs.SetInt("money", 2000000000);
            }

            PlayerPrefs.SetInt("time", PlayerPrefs.GetInt("time") + 1);
            // Each byznes unit earns 250 per second, so 3 units add 750.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + PlayerPrefs.GetInt("byznes") * 250);
            // Vodka rises by 0.5 per second and is then capped at max.
            PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") + 0.5f);

            if (PlayerPrefs.GetFloat("vodka") > PlayerPrefs.GetFloat("max"))
                PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("max"));

            //LOAN
            if (PlayerPrefs.GetInt("installment") > 0)
            {
                // Each second with instalments left takes 750 and one instalment, so 10
                // instalments cost 7500 over 10 seconds; reaching 0 clears isLoan.
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 750);
                PlayerPrefs.SetInt("installment", PlayerPrefs.GetInt("installment") - 1);

                if (PlayerPrefs.GetInt("installment") <= 0)
                {
                    PlayerPrefs.SetInt("isLoan", 0);
                }
            }

            // drink2 is a one-shot flag: it is cleared and vodka drops to -1000. checkForEnd then
            // ends the run with type 2, or with type 1 if food is already at or below 0.
            if (PlayerPrefs.GetInt("drink2") == 1)
            {
                PlayerPrefs.SetInt("drink2", 0);
                PlayerPrefs.SetFloat("vodka", -1000);
                checkForEnd();
            }

            if (PlayerPrefs.GetInt("drink0") == 1)
            {
                // drink0 adds 50 food per second while its timer runs, including on the tick that
                // brings the timer to 0.
                PlayerPrefs.SetInt("drinkTimer0", PlayerPrefs.GetInt("drinkTimer0") - 1);
                if (PlayerPrefs.GetInt("drinkTimer0") <= 0)
                {
                    PlayerPrefs.SetInt("drink0", 0);
                    PlayerPrefs.SetInt("drinkTimer0", 0);
                }
                PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") + 50);
            }

            if (PlayerPrefs.GetInt("drink1") == 1)
            {
                PlayerPrefs.SetInt("drinkTimer1", PlayerPrefs.GetInt("drinkTimer1") - 1);
                if (PlayerPrefs.GetInt("drinkTimer1") <= 0)
                {
                    PlayerPrefs.SetInt("drink1", 0);
                    PlayerPrefs.SetInt("drinkTimer1", 0);
                }
                // Since this comes after the vodka cap, vodka can stand above max until the next
                // tick's cap.
                PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") + 50);
            }
            if (PlayerPrefs.GetInt("drink3") == 1)
            {
                // drink3 and drink4 only run their timers in this method, clearing their flags at
                // 0 without changing any stat.
                PlayerPrefs.SetInt("drinkTimer3", PlayerPrefs.GetInt("drinkTimer3") - 1);
                if (PlayerPrefs.GetInt("drinkTimer3") <= 0)
                {
                    PlayerPrefs.SetInt("drink3", 0);
                    PlayerPrefs.SetInt("drinkTimer3", 0);
                }
            }
            if (PlayerPrefs.GetInt("drink4") == 1)
            {
                PlayerPrefs.SetInt("drinkTimer4", PlayerPrefs.GetInt("drinkTimer4") - 1);
                if (PlayerPrefs.GetInt("drinkTimer4") <= 0)
                {
                    PlayerPrefs.SetInt("drink4", 0);
                    PlayerPrefs.SetInt("drinkTimer4", 0);
                }
            }
            // Food has a fixed cap of 2000, unlike vodka, which is capped at max.
            if (PlayerPrefs.GetFloat("food") > 2000)
            {
                PlayerPrefs.SetFloat("food", 2000);
            }

            // Each second, if stock covers one batch of distribution units, the batch sells at
            // bimberPrice each, truncated to int. For example, 10 units at 2.5 add 25, and a
            // distribution of 0 changes nothing.
            if (PlayerPrefs.GetInt("bimber") >= PlayerPrefs.GetInt("distribution"))
            {
                PlayerPrefs.SetInt("bimber", PlayerPrefs.GetInt("bimber") - PlayerPrefs.GetInt("distribution"));
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(PlayerPrefs.GetInt("distribution") * PlayerPrefs.GetFloat("bimberPrice")));
            }
        }

        // Every 10 seconds, isPioter equal to 1 pays a flat 500.
        if (pincetPlusTimer >= 10)
        {
            pincetPlusTimer = 0;
            if(PlayerPrefs.GetInt("isPioter")==1)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 500);
            }
        }

        // Counters redraw on every physics step, not only on ticks, so changes made by other
        // scripts show promptly.
        moneyDisplay.text = PlayerPrefs.GetInt("money").ToString();
        foodDisplay.text = PlayerPrefs.GetFloat("food").ToString("0");
        vodkaDisplay.text = PlayerPrefs.GetFloat("vodka").ToString("0");


        

        // A counter turns red at or below 20% of max; with max at 100, that means 20 or less.
        if (PlayerPrefs.GetFloat("food") / PlayerPrefs.GetFloat("max") <= 0.2f)
        {
            foodDisplay.color = Color.red;
        }
        else
        {
            foodDisplay.color = Color.white;
        }

        if (PlayerPrefs.GetFloat("vodka") / PlayerPrefs.GetFloat("max") <= 0.2f)
        {
            vodkaDisplay.color = Color.red;
        }
        else
        {
            vodkaDisplay.color = Color.white;
        }
    }

    /// <summary>
    /// Shows or hides the cached game UI; gameUI is null until Awake runs.
    /// </summary>
    public static void LoadUI(bool status)
    {
        if (status)
        {
            gameUI.SetActive(true);
        }
        if (!status)
        {
            gameUI.SetActive(false);
        }
    }

    public static void DisplayMessage(string content)
    {
        GameObject alert;
        // Only one alert exists at a time: while an object tagged alert is present, new messages
        // are dropped, not queued.
        alert = GameObject.FindGameObjectWithTag("alert");
        if (alert == null)
        {
            GameObject messageClone;
            messageClone = Instantiate(Message);
            messageClone.SetActive(true);
            messageClone.tag = "alert";
            messageClone.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = content;
            // The copy removes itself after 4 seconds, which frees the slot for the next message.
            Destroy(messageClone, 4);
        }
    }

    /// <summary>
    /// Shows a popup with the given name and objective and raises max by 50. For the five listed
    /// mission names, it saves today as day.month without zero padding under date1 to date5; any
    /// other name stores no date.
    /// </summary>
    public static void CompleteMission(string name, string objective)
    {


        GameObject messageClone;
        messageClone = Instantiate(messageCompleteUI);
        messageClone.SetActive(true);
        messageClone.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = name;
        messageClone.transform.GetChild(0).GetChild(2).GetComponent<Text>().text = objective;
        PlayerPrefs.SetFloat("max", PlayerPrefs.GetFloat("max") + 50);

        //date set
        if (name == "DUMA WSI")
        {
            DateTime data= DateTime.Now;
            string date = data.Day.ToString() + "." + data.Month.ToString();

            PlayerPrefs.SetString("date1", date);

        }
        else if (name == "KRÓL ULICY")
        {
            DateTime data= DateTime.Now;
            string date = data.Day.ToString() + "." + data.Month.ToString();


            PlayerPrefs.SetString("date2", date);

        }
        else if (name == "BITWA O KARPIA")
        {
            DateTime data= DateTime.Now;
            string date = data.Day.ToString() + "." + data.Month.ToString();

            PlayerPrefs.SetString("date3", date);
        }
        else if (name == "GRA O WSZYSTKO")
        {
            DateTime data= DateTime.Now;
            string date = data.Day.ToString() + "." + data.Month.ToString();

            PlayerPrefs.SetString("date4", date);
        }
        else if (name == "----")
        {
            DateTime data= DateTime.Now;
            string date = data.Day.ToString() + "." + data.Month.ToString();

            PlayerPrefs.SetString("date5", date);
        }
    }

    public static float getPincetTimer()
    {
        return pincetPlusTimer;
    }

    public static void checkForEnd()
    {
        if (PlayerPrefs.GetFloat("food") <= 0)
            type = 1;
        else if (PlayerPrefs.GetFloat("vodka") <= 0)
            type = 2;
        if (type != 0)
        {
            // The penalty keeps 75% of money, truncated, so 1001 becomes 750. It then sets food
            // and vodka to half of max, hides the game UI and loads koniec.
            PlayerPrefs.SetInt("money", (int)(PlayerPrefs.GetInt("money") * 0.75));
            PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("max") / 2);
            PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("max") / 2);
            LoadUI(false);
            Application.LoadLevel("koniec");
        }
    }

    /// <summary>
    /// Sets the cached music to full volume or mutes it; Awake starts it muted.
    /// </summary>
    public static void enableSound(bool condition)
    {
        if (condition)
        {
            gameMusic.volume = 1;
        }
        if (!condition)
        {
            gameMusic.volume = 0;
        }
    }
}
