/*
 * Sells bucket and engine upgrades for the tractor, and plowField loads the "tractorGame" scene
 * after calling statsManager.LoadUI(false). checkAble reads each saved tier and stores the next
 * price, plus the stat that tier grants, in fields the upgrade methods read. For that reason it
 * must run in Start and again after every purchase. A price of 0 marks a maxed track and blocks
 * further buys.
 */
using UnityEngine;
using UnityEngine.UI;

public class tracktorWorkplaceManager : MonoBehaviour {

    public Text engineCost;
    public Text bucketCost;

    private int requieredMoneyB = 0;
    private int requieredMoneyE = 0;

    /// <summary>
    /// These hold next-tier stat values and are valid only after checkAble; at tier 5 they keep the
    /// previous tier's values and go unused.
    /// </summary>
    private float newSpeed = 0;
    private int newValue = 0;

	// Use this for initialization
	void Start () {
        checkAble();
	}

    /// <summary>
    /// Recolours every frame so the labels follow money changes made elsewhere.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("money") >= requieredMoneyB)
            bucketCost.color = Color.green;
        else if (PlayerPrefs.GetInt("money") < requieredMoneyB)
            bucketCost.color = Color.red;

        if (PlayerPrefs.GetInt("money") >= requieredMoneyE)
            engineCost.color = Color.green;
        else if (PlayerPrefs.GetInt("money") < requieredMoneyE)
            engineCost.color = Color.red;
    }

    public void plowField()
    {
        Application.LoadLevel("tractorGame");
        statsManager.LoadUI(false);
    }

    public void upgradeBucket()
    {
        // The != 0 test stops purchases once the track is maxed, since a price of 0 would
        // otherwise always pass the money check.
        if(PlayerPrefs.GetInt("money") >= requieredMoneyB && requieredMoneyB != 0)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - requieredMoneyB);
            PlayerPrefs.SetInt("tracktorUpgradeB", PlayerPrefs.GetInt("tracktorUpgradeB") + 1);
            // Example: at bucket tier 2, paying 5000 sets valueT to 8 and the tier to 3; checkAble
            // then offers the next step at 10000 for a value of 16.
            PlayerPrefs.SetInt("valueT", newValue);
            checkAble();
        }
    }
    public void upgradeEngine()
    {
        if (PlayerPrefs.GetInt("money") >= requieredMoneyE && requieredMoneyE != 0)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - requieredMoneyE);
            PlayerPrefs.SetInt("tracktorUpgradeE", PlayerPrefs.GetInt("tracktorUpgradeE") + 1);
            // speedT goes 15, 20, 25, 30, 35 over the five engine tiers.
            PlayerPrefs.SetFloat("speedT", newSpeed);
            checkAble();
        }
    }
    private void checkAble()
    {
        // Tiers 0 to 4 double the bucket value from 2 to 32 as prices rise from 1000 to 20000; a
        // tier with no case leaves the fields as they were.
        switch(PlayerPrefs.GetInt("tracktorUpgradeB"))
        {
            case 0:
 	            requieredMoneyB = 1000;
                newValue = 2;
                break;
            case 1:
                 requieredMoneyB = 2000;
                newValue = 4;
                break;
            case 2:
                requieredMoneyB = 5000;
                newValue = 8;
                break;
            case 3:
                 requieredMoneyB = 10000;
                newValue = 16;
                break;
            case 4:
                requieredMoneyB = 20000;
                newValue = 32;
                break;
            case 5:
                requieredMoneyB = 0;
                break;
        }
        switch (PlayerPrefs.GetInt("tracktorUpgradeE"))
        {
            case 0:
                requieredMoneyE = 1000;
                newSpeed = 15.0f;
                break;
            case 1:
                requieredMoneyE = 2000;
                newSpeed = 20.0f;
                break;
            case 2:
                requieredMoneyE = 5000;
                newSpeed = 25.0f;
                break;
            case 3:
                requieredMoneyE = 10000;
                newSpeed = 30.0f;
                break;
            case 4:
                requieredMoneyE = 20000;
                newSpeed = 35.0f;
                break;
            case 5:
                requieredMoneyE = 0;
                break;
        }
        bucketCost.text = "Ulepsz wiadro(" + requieredMoneyB.ToString() + "JC)";
        engineCost.text = "Ulepsz silnik(" + requieredMoneyE.ToString() + "JC)";
        // At price 0 the finished label replaces the price text, and the colour below turns green
        // because money is at least 0.
        if (requieredMoneyB == 0)
            bucketCost.text = "Wiadro Ulepszone";
        if (requieredMoneyE == 0)
            engineCost.text = "Silnik Ulepszony";
        if (PlayerPrefs.GetInt("money") >= requieredMoneyB)
            bucketCost.color = Color.green;
        else if (PlayerPrefs.GetInt("money") < requieredMoneyB)
            bucketCost.color = Color.red;

        if (PlayerPrefs.GetInt("money") >= requieredMoneyE)
            engineCost.color = Color.green;
        else if (PlayerPrefs.GetInt("money") < requieredMoneyE)
            engineCost.color = Color.red;
    }
}
