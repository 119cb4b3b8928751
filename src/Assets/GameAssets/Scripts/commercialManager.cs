/*
 * Offers four one-time rewarded ads. Each shows the rewardedAd placement if it is ready and its
 * "iswatched" flag is 0, then grants its reward and sets the flag so it cannot be claimed again.
 * Rewards are 1000, 2000 and 5000 money, or food and vodka set to 100.
 */
using UnityEngine;
using UnityEngine.Monetization;

public class commercialManager : MonoBehaviour {

    public void watchAd1()
    {
        if(PlayerPrefs.GetInt("iswatched1") == 0 && Monetization.IsReady(adManager.rewardedAd))
        {
            ShowAdPlacementContent placementContent = null;
            // If the placement content is not a ShowAdPlacementContent, the cast yields null and
            // nothing is granted, leaving the flag at 0 for a later try.
            placementContent = Monetization.GetPlacementContent(adManager.rewardedAd) as ShowAdPlacementContent;

            if (placementContent != null)
            {
                placementContent.Show();
                // Reward and flag are saved in the same call that shows the ad.
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")+1000);
                PlayerPrefs.SetInt("iswatched1",1);
            }
        }


    }

    public void watchAd2()
    {
        if (PlayerPrefs.GetInt("iswatched2") == 0 && Monetization.IsReady(adManager.rewardedAd))
        {
            ShowAdPlacementContent placementContent = null;
            placementContent = Monetization.GetPlacementContent(adManager.rewardedAd) as ShowAdPlacementContent;

            if (placementContent != null)
            {
                placementContent.Show();
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 2000);
                PlayerPrefs.SetInt("iswatched2", 1);
            }
        }


    }

    public void watchAd3()
    {
        if (PlayerPrefs.GetInt("iswatched3") == 0 && Monetization.IsReady(adManager.rewardedAd))
        {
            ShowAdPlacementContent placementContent = null;
            placementContent = Monetization.GetPlacementContent(adManager.rewardedAd) as ShowAdPlacementContent;

            if (placementContent != null)
            {
                placementContent.Show();
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 5000);
                PlayerPrefs.SetInt("iswatched3", 1);
            }
        }


    }

    public void watchAd4()
    {
        if (PlayerPrefs.GetInt("iswatched4") == 0 && Monetization.IsReady(adManager.rewardedAd))
        {
            ShowAdPlacementContent placementContent = null;
            placementContent = Monetization.GetPlacementContent(adManager.rewardedAd) as ShowAdPlacementContent;

            if (placementContent != null)
            {
                placementContent.Show();
                // Sets both values to 100 outright rather than adding to them, unlike the money
                // rewards.
                PlayerPrefs.SetFloat("food", 100f);
                PlayerPrefs.SetFloat("vodka", 100f);
                PlayerPrefs.SetInt("iswatched4", 1);
            }
        }


    }
}
