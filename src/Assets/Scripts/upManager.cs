/*
 * Handles the up work screen. Each of three jobs spends food and vodka, pays money scaled by the
 * stored usLevel, and adds both usXp and xp. checkForNextLevel then promotes at most one level
 * when usXp reaches the requirement and refreshes the level, bar and pay texts, and
 * statsManager.checkForEnd runs last.
 */
using UnityEngine;
using UnityEngine.UI;

public class upManager : MonoBehaviour
{
    /// <summary>
    /// Base pay per job, multiplied by level + 1 when paid and displayed.
    /// </summary>
    private int earningsL = 400;
    private int earningsM = 800;
    private int earningsR = 1200;

    private float foodL = 20f;
    private float foodM = 50f;
    private float foodR = 120f;

    private float vodkaL = 10f;
    private float vodkaM = 40f;
    private float vodkaR = 90f;

    private int level;
    private int requieredXp;

    private int finalL;
    private int finalM;
    private int finalR;

    public Text earningsDisplayL;
    public Text earningsDisplayM;
    public Text earningsDisplayR;

    public Text levelDisplay;
    public Image levelBar;

    private void Start()
    {
        level = PlayerPrefs.GetInt("usLevel");
        // Equals 150 × level, so level 3 needs 450; level 0 would need 0, hence the override to
        // 100.
        requieredXp = level * 100 + (int)(level * 100 * 0.5f);
        if (level == 0)
            requieredXp = 100;
        checkForNextLevel();
    }

    private void checkForNextLevel()
    {
        // Promotes one level per call and carries the surplus: at level 0 with 260 usXp this
        // leaves level 1, 110 usXp and a requirement of 150.
        if (PlayerPrefs.GetInt("usXp") >= requieredXp)
        {
            PlayerPrefs.SetInt("usXp", PlayerPrefs.GetInt("usXp") - requieredXp);
            PlayerPrefs.SetInt("usLevel", PlayerPrefs.GetInt("usLevel") + 1);
            level = PlayerPrefs.GetInt("usLevel");
            // Level is at least 1 here, so the level-0 override is not needed.
            requieredXp = level * 100 + (int)(level * 100 * 0.5f);
        }

        levelDisplay.text = "POZIOM  -  " + level.ToString();
        // The cast avoids integer division; 75 of 150 fills the bar to 0.5.
        levelBar.fillAmount = (float)PlayerPrefs.GetInt("usXp") / requieredXp;

        // At level 2 the jobs display 1200, 2400 and 3600.
        finalL = earningsL * (level + 1);
        finalM = earningsM * (level + 1);
        finalR = earningsR * (level + 1);

        earningsDisplayL.text = finalL.ToString();
        earningsDisplayM.text = finalM.ToString();
        earningsDisplayR.text = finalR.ToString();

        
    }

    public void workL()
    {
        // Costs are deducted with no check here; statsManager.checkForEnd runs afterwards.
        PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") - foodL);
        PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") - vodkaL);
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + earningsL * (level + 1));
        PlayerPrefs.SetInt("usXp", PlayerPrefs.GetInt("usXp") + 10);
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 30);
        // Runs after usXp is added so a promotion and the new pay show immediately.
        checkForNextLevel();
        statsManager.checkForEnd();
    }

    public void workM()
    {
        PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") - foodM);
        PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") - vodkaM);
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + earningsM * (level + 1));
        // The middle job gives 25 usXp and 70 xp, against 10 and 30 for the left one.
        PlayerPrefs.SetInt("usXp", PlayerPrefs.GetInt("usXp") + 25);
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 70);
        checkForNextLevel();
        statsManager.checkForEnd();
    }

    public void workR()
    {
        PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") - foodR);
        PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") - vodkaR);
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + earningsR * (level + 1));
        // The right job gives 60 usXp and 180 xp, the largest of the three.
        PlayerPrefs.SetInt("usXp", PlayerPrefs.GetInt("usXp") + 60);
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 180);
        checkForNextLevel();
        statsManager.checkForEnd();
    }
}
