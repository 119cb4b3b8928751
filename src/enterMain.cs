/*
 * Drives the title menu: it shows which map the saved game is on, starts a new game by writing its
 * progress keys in PlayerPrefs back to their starting values, or resumes a saved game by loading
 * the scene for the stored map. Both start paths try to show a video ad first, then switch sound
 * on and call statsManager.LoadUI before the scene loads. The remaining public methods are button
 * handlers. They toggle the confirmation panel, open a web page, load the credits scene or hand
 * off to Unity's Social API.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Monetization;

public class enterMain : MonoBehaviour {


    /// <summary>
    /// Map sprites indexed by the actualMap key; Awake reads entries 0 to 3, so the array needs at
    /// least four.
    /// </summary>
    public Sprite[] map;
    public Image mapIcon;
    public Text mapName;
    public GameObject questionPanel, sharePanel;


    /// <summary>
    /// Runs before any Start, so the icon and name match the saved map on the first frame. A value
    /// outside 0 to 3 matches no case and leaves the sprite and text the scene set up; with no
    /// save, GetInt returns 0 and the first map is shown.
    /// </summary>
    void Awake()
    {
        switch (PlayerPrefs.GetInt("actualMap"))
        {
            case 0:
                mapIcon.sprite = map[0];
                mapName.text = "PODLASIE";
                break;
            case 1:
                mapIcon.sprite = map[1];
                mapName.text = "RADOM";
                break;
            case 2:
                mapIcon.sprite = map[2];
                mapName.text = "SOSNOWIEC";
                break;
            case 3:
                mapIcon.sprite = map[3];
                mapName.text = "JAMA TESCIOWEJ";
                break;
        }
      
    }


    /// <summary>
    /// Shows the confirmation panel; noImNot hides it again.
    /// </summary>
    public void areYouSure()
    {
        questionPanel.SetActive(true);
    }

    public void noImNot()
    {
        questionPanel.SetActive(false);
    }

    /// <summary>
    /// Starts a new game. isFirst is set to 1 here, and continueJanuszTrip reads that value as the
    /// sign that a save exists.
    /// </summary>
    public void somethingNew()
    {


        PlayerPrefs.SetInt("isFirst", 1);
        PlayerPrefs.SetFloat("vodka", 100f);
        PlayerPrefs.SetFloat("max", 100f);
        PlayerPrefs.SetFloat("food", 100f);
        PlayerPrefs.SetInt("v1", 0);
        PlayerPrefs.SetInt("v2", 0);
        PlayerPrefs.SetInt("v3", 0);
        PlayerPrefs.SetInt("wallpaper", 0);

        PlayerPrefs.SetInt("iswatched1", 0);
        PlayerPrefs.SetInt("iswatched2", 0);
        PlayerPrefs.SetInt("iswatched3", 0);
        PlayerPrefs.SetInt("iswatched4", 0);

        // Starting money is set in steps and the last matching flag wins: 1000 by default, 6000
        // when isFb is 1, and 20000000 when isCode is 1, even if isFb is also 1.
        PlayerPrefs.SetInt("money", 1000);
        if (PlayerPrefs.GetInt("isFb") == 1)
        {
            PlayerPrefs.SetInt("money", 6000);
        }
        if (PlayerPrefs.GetInt("isCode") == 1)
        {
            PlayerPrefs.SetInt("money", 20000000);
        }
        PlayerPrefs.SetInt("isunlocked1", 0);
        PlayerPrefs.SetInt("isunlocked2", 0);
        PlayerPrefs.SetInt("isunlocked3", 0);
        PlayerPrefs.SetInt("isunlocked4", 0);
        PlayerPrefs.SetInt("isunlocked5", 0);
        PlayerPrefs.SetInt("kaszanka", 0);
        PlayerPrefs.SetInt("cebula", 0);
        PlayerPrefs.SetInt("burak", 0);
        PlayerPrefs.SetInt("kartofle", 0);
        PlayerPrefs.SetInt("bigos", 0);
        PlayerPrefs.SetInt("zurek", 0);
        PlayerPrefs.SetInt("chleb", 0);
        PlayerPrefs.SetInt("wage", 0);
        PlayerPrefs.SetFloat("maxwage", 500f);
        PlayerPrefs.SetInt("isbuy0", 0);
        PlayerPrefs.SetInt("isbuy1", 0);
        PlayerPrefs.SetInt("isbuy2", 0);
        PlayerPrefs.SetInt("isbuy3", 0);
        PlayerPrefs.SetInt("isbuy4", 0);
        PlayerPrefs.SetInt("isbuy5", 0);
        PlayerPrefs.SetInt("isbuy6", 0);
        PlayerPrefs.SetInt("isbuy7", 0);
        PlayerPrefs.SetInt("isbuy8", 0);
        PlayerPrefs.SetInt("isbuy9", 0);
        PlayerPrefs.SetInt("isbuy10", 0);
        PlayerPrefs.SetInt("isbuy11", 0);
        PlayerPrefs.SetInt("isPioter", 0);
        PlayerPrefs.SetInt("tires", 0);
        PlayerPrefs.SetInt("siano", 0);
        PlayerPrefs.SetInt("xp", 0);
        PlayerPrefs.SetInt("level", 0);
        PlayerPrefs.SetInt("cyberJanusz", 0);
        PlayerPrefs.SetInt("cjPrice", 1000);

        PlayerPrefs.SetString("date1", "----");
        PlayerPrefs.SetString("date2", "----");
        PlayerPrefs.SetString("date3", "----");
        PlayerPrefs.SetString("date4", "----");
        PlayerPrefs.SetString("date5", "----");
        PlayerPrefs.SetInt("time", 0);
        PlayerPrefs.SetInt("wannaDelay", 120);

        PlayerPrefs.SetInt("fridgeUpgrade", 0);
        PlayerPrefs.SetInt("isDownloadedfile1", 0);
        PlayerPrefs.SetInt("isDownloadedfile2", 0);
        PlayerPrefs.SetInt("isDownloadedfile3", 0);
        PlayerPrefs.SetInt("isDownloadedfile4", 0);
        PlayerPrefs.SetInt("isDownloadedfile5", 0);
        PlayerPrefs.SetInt("isDownloadedfile6", 0);
        PlayerPrefs.SetInt("isDownloadedfile7", 0);
        PlayerPrefs.SetInt("isDownloadedfile8", 0);
        PlayerPrefs.SetInt("isDownloadedfile9", 0);
        PlayerPrefs.SetInt("tracktorUpgradeB", 0);
        PlayerPrefs.SetInt("tracktorUpgradeE", 0);
        PlayerPrefs.SetInt("valueT", 1);
        PlayerPrefs.SetInt("usLevel", 0);
        PlayerPrefs.SetInt("usXp", 0);
        PlayerPrefs.SetInt("byznes", 0);
        PlayerPrefs.SetInt("isLoan", 0); //1 is true 0 is fals
        PlayerPrefs.SetInt("installment", 0);
        PlayerPrefs.SetInt("bribe", 0);
        PlayerPrefs.SetInt("drink0", 0);
        PlayerPrefs.SetInt("drink1", 0);
        PlayerPrefs.SetInt("drink2", 0);
        PlayerPrefs.SetInt("drink3", 0);
        PlayerPrefs.SetInt("drink4", 0);

        PlayerPrefs.SetInt("drinkTimer0", 0);
        PlayerPrefs.SetInt("drinkTimer1", 0);
        PlayerPrefs.SetInt("drinkTimer2", 0);
        PlayerPrefs.SetInt("drinkTimer3", 0);
        PlayerPrefs.SetInt("drinkTimer4", 0);


        PlayerPrefs.SetInt("bimber", 0);
        PlayerPrefs.SetInt("production", 4);
        PlayerPrefs.SetInt("distribution", 12);
        // Index 0 matches the main scene loaded below; continueJanuszTrip and the transit scripts
        // read this key to pick scenes.
        PlayerPrefs.SetInt("actualMap", 0);
        PlayerPrefs.SetFloat("bimberPrice", 2.5f);

        PlayerPrefs.SetFloat("speedT", 10f);

        // The ad call does not hold anything up: Show is called and the scene load follows in the
        // same method without waiting for any result.
        statsManager.LoadUI(true);
        statsManager.type = 0;
        // An ad is shown only when the placement is ready and its content casts to
        // ShowAdPlacementContent; otherwise the game starts without one.
        if (Monetization.IsReady(adManager.videoAd))
        {
            ShowAdPlacementContent ad = null;
            ad = Monetization.GetPlacementContent(adManager.videoAd) as ShowAdPlacementContent;

            if (ad != null)
            {
                ad.Show();
            }
        }
        statsManager.enableSound(true);
        Application.LoadLevel("main");
    }

    /// <summary>
    /// isFirst 0 means there is no save, and the method only shows a message; 1 resumes the game;
    /// any other value does nothing.
    /// </summary>
    public void continueJanuszTrip()
    {
        if (PlayerPrefs.GetInt("isFirst") == 0)
        {
            statsManager.DisplayMessage("NIE MASZ ŻADNEGO ZAPISU!");
        }
        else if (PlayerPrefs.GetInt("isFirst") == 1)
        {

            if (Monetization.IsReady(adManager.videoAd))
            {
                ShowAdPlacementContent ad = null;
                ad = Monetization.GetPlacementContent(adManager.videoAd) as ShowAdPlacementContent;

                if (ad != null)
                {
                     ad.Show();
                }
            }
            statsManager.enableSound(true);

            statsManager.LoadUI(true);
            // Each map writes max before loading its scene. The base is 100 plus 50 per map index,
            // plus 50 more when that map's unlock flag, one above the index, is 1. For example,
            // actualMap 2 with isunlocked3 = 1 gives 200 + 50 = 250 and loads sosnowiec. A flag
            // that is neither 0 nor 1 leaves max as stored, and an actualMap outside 0 to 3 loads
            // no scene.
            switch (PlayerPrefs.GetInt("actualMap"))
            {
                case 0:
                    if (PlayerPrefs.GetInt("isunlocked1") == 1)
                    {
                        PlayerPrefs.SetFloat("max", 150f);
                    }
                    else if (PlayerPrefs.GetInt("isunlocked1") == 0) {

                        PlayerPrefs.SetFloat("max", 100f);
                    }

                    Application.LoadLevel("main");
                    break;
                case 1:
                    if (PlayerPrefs.GetInt("isunlocked2") == 1)
                    {
                        PlayerPrefs.SetFloat("max", 200f);
                    }
                    else if (PlayerPrefs.GetInt("isunlocked2") == 0)
                    {

                        PlayerPrefs.SetFloat("max", 150f);
                    }
                    Application.LoadLevel("radom");
                    break;
                case 2:
                    if (PlayerPrefs.GetInt("isunlocked3") == 1)
                    {
                        PlayerPrefs.SetFloat("max", 250f);
                    }
                    else if (PlayerPrefs.GetInt("isunlocked3") == 0)
                    {

                        PlayerPrefs.SetFloat("max", 200f);
                    }
                    Application.LoadLevel("sosnowiec");
                    break;
                case 3:
                    if (PlayerPrefs.GetInt("isunlocked4") == 1)
                    {
                        PlayerPrefs.SetFloat("max", 300f);
                    }
                    else if (PlayerPrefs.GetInt("isunlocked4") == 0)
                    {

                        PlayerPrefs.SetFloat("max", 250f);
                    }
                    Application.LoadLevel("jama");
                    break;
            }  
        }
    }

    /// <summary>
    /// The first three credit buttons open fixed web pages in the system browser; credit4 loads the
    /// janusze scene instead.
    /// </summary>
    public void credit1()
    {
        Application.OpenURL("https://www.youtube.com/user/creditedauthor");
    }

    public void credit2()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=exampleVideo");
    }

    public void credit3()
    {
        Application.OpenURL("https://www.facebook.com/example-studio/");
    }

    public void credit4()
    {
        Application.LoadLevel("janusze");
    }

    /// <summary>
    /// Opens the platform's achievement screen through Unity's Social API; openLeaderboards does
    /// the same for leaderboards.
    /// </summary>
    public void openAchievements()
    {
        Social.ShowAchievementsUI();

    }

    public void openLeaderboards()
    {
        Social.ShowLeaderboardUI();
    }

}
