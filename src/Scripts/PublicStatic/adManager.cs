/*
 * Starts the ads service on its first frame, with the game id and test flag set here.
 */
using UnityEngine;
using UnityEngine.Monetization;

public class adManager : MonoBehaviour
{
    public static string videoAd = "video";
    public static string rewardedAd = "rewardedVideo";
    public string gameId = "1234567";
    public bool testMode = true;

    void Start()
    {
        Monetization.Initialize(gameId, testMode);
    }
}
