/*
 * Runs a drag race toward negative x between the player's car and the szwagier transform, with
 * level 8 required to start it. While running, each click adds speed that decays over time, and
 * the rival's speed adapts to how far it trails the player. The first to reach x = -1150 wins: a
 * player win completes the mission and sets isunlocked2, and a loss resets both cars and restores
 * the buttons. skipMission opens a confirmation panel whose accept path plays a rewarded ad and
 * grants the same win.
 */
using UnityEngine;
using UnityEngine.Monetization;
using UnityEngine.UI;

public class driveTico : MonoBehaviour
{
    /// <summary>
    /// Player speed in units per second, clamped to 0 to 25 each frame before a click is added.
    /// </summary>
    float speed;
    float szwagierSpeed;
    public Transform szwagier;
    /// <summary>
    /// Gates all race logic in Update; set only by letTheBetterOneWin and cleared when either side
    /// finishes.
    /// </summary>
    bool isstarted;
    public GameObject startBtn;
    public GameObject backBtn;
    public GameObject surePanel;
    public GameObject skipBtn;
    public Text levelRequierments;

    private void Start()
    {
        if (PlayerPrefs.GetInt("level") >= 8)
            levelRequierments.color = Color.green;
        if (PlayerPrefs.GetInt("level") < 8)
            levelRequierments.color = Color.red;
    }

    private void Update()
    {
        if(isstarted == true)
        {
            // True when the rival trails the player by less than 10 units or is ahead. It then
            // gains 0.4 × (speed + 1) per second, and above 22.5 it loses 0.8 × (speed + 1), a net
            // drop, so it hovers near 22.5; at speed 10 that is ±4.4 per second.
            if(transform.position.x+10 > szwagier.position.x)
            {
                szwagierSpeed += (speed + 1) * 0.4f * Time.deltaTime;
                if (szwagierSpeed > 22.5f)
                    szwagierSpeed -= (speed + 1) * 0.8f * Time.deltaTime;
            }
            else
            {
                // The rival trails by 10 or more, so it catches up twice as fast, and if it passes
                // 30.000002 it drops back to 25.
                szwagierSpeed += (speed + 1) * 0.8f * Time.deltaTime;
                if (szwagierSpeed > 30.000002f)
                    szwagierSpeed = 25f;
            }
            
            szwagier.position += Vector3.right * -szwagierSpeed * Time.deltaTime;
            // Decay and clamping happen before the click bonus, so a click at 25 moves the car at
            // 25.9 for that frame.
            speed -= 3f * Time.deltaTime;
            if (speed < 0f)
                speed = 0f;
            if (speed > 25f)
                speed = 25f;
            if (Input.GetMouseButtonDown(0))
                speed += 0.9f;
            
            transform.position += Vector3.right * -speed * Time.deltaTime;

            // The player is checked first, so if both cross -1150 in the same frame the player
            // wins.
            if(transform.position.x <= -1150)
            {
                isstarted = false;
                statsManager.CompleteMission("KRÓL ULICY", "WYGRAJ WYŚCIG Z SZWAGREM");
                statsManager.DisplayMessage("ZOSTAŁEŚ KRÓLEM ULICY!");
                PlayerPrefs.SetInt("isunlocked2", 1);
            }
            else if(szwagier.position.x <= -1150)
            {
                // Restores both start positions, speeds and buttons so the race can be retried.
                transform.position = new Vector3(0, -1.8f, 0);
                szwagier.position = new Vector3(0, -0.6f, 0);
                isstarted = false;
                startBtn.SetActive(true);
                backBtn.SetActive(true);
                skipBtn.SetActive(true);
                szwagierSpeed = 0;
                speed = 0;
                statsManager.DisplayMessage("SZWAGIER WYGRAŁ!");
            }
        }
        
    }

    public void letTheBetterOneWin()
    {
        // The two level checks are complementary, so exactly one message path runs.
        if(PlayerPrefs.GetInt("level") >= 8)
        {
            statsManager.DisplayMessage("Lecim na szczecin!");
            startBtn.SetActive(false);
            backBtn.SetActive(false);
            skipBtn.SetActive(false);
            isstarted = true;
        }
        if (PlayerPrefs.GetInt("level") < 8)
            statsManager.DisplayMessage("MASZ ZA NISKI POZIOM!");
    }

    public void skipMission()
    {
        if (PlayerPrefs.GetInt("level") >= 8) 
        {
            // Only opens the confirmation panel; the skip itself happens in accept.
            surePanel.SetActive(true);
        }
        if (PlayerPrefs.GetInt("level") < 8)
            statsManager.DisplayMessage("MASZ ZA NISKI POZIOM!");
    }

    public void accept()
    {
        // Nothing happens unless the placement named by adManager.rewardedAd is ready and its
        // content is a ShowAdPlacementContent.
        if (Monetization.IsReady(adManager.rewardedAd))
        {
            ShowAdPlacementContent ad = null;

            ad = Monetization.GetPlacementContent(adManager.rewardedAd) as ShowAdPlacementContent;

            if (ad != null)
            {
                ad.Show();
                // The mission is granted right after Show is called, without waiting for any
                // result from the ad.
                statsManager.CompleteMission("KRÓL ULICY", "WYGRAJ WYŚCIG Z SZWAGREM");
                statsManager.DisplayMessage("ZOSTAŁEŚ KRÓLEM ULICY!");
                PlayerPrefs.SetInt("isunlocked2", 1);
            }
        }
    }

    public void refuse()
    {
        // Closes the confirmation panel without skipping.
        surePanel.SetActive(false);
    }
}
