/*
 * Drives an end-of-run screen. Start fills koniecReason with a message picked by
 * statsManager.type. Two inquiry methods open confirmation panels, and decline closes both.
 * startNewGame overwrites the saved PlayerPrefs keys with starting values, while reviveJanusz
 * leaves them as they are. Both reset statsManager.type to 0, call statsManager.LoadUI(true), show
 * the adManager.videoAd placement when Monetization reports it ready, and then load a scene:
 * always "main" for a new game, and the scene for the saved "actualMap" for a revive.
 */
using UnityEngine;
using UnityEngine.Monetization;
using UnityEngine.UI;

public class koniecManager : MonoBehaviour {

	public Text koniecReason;
	public GameObject newGamePanel;
	public GameObject revivalPanel;

	// Use this for initialization
	void Start () {
		// Only types 1 and 2 set a message. 0, which both buttons below store, or any other value
		// leaves the label as set in the scene.
		if (statsManager.type == 1) {
			koniecReason.text = "Umarłeś z głodu";
		} else if (statsManager.type == 2) {
			koniecReason.text = "Wytrzeźwiałeś";
		}
	}

	/// <summary>
	/// Each key gets a fixed starting value: 1000 money, 100 for vodka, max and food, 0 for the
	/// flags and counters, and "----" for the five date keys. A key not written here keeps whatever
	/// the previous run saved, so a newly persisted key has to be added here to be reset.
	/// </summary>
	public void startNewGame() {
		PlayerPrefs.SetFloat ("vodka", 100);
		PlayerPrefs.SetFloat ("max", 100);
		PlayerPrefs.SetFloat ("food", 100);
		PlayerPrefs.SetInt ("v1", 0);
		PlayerPrefs.SetInt ("v2", 0);
		PlayerPrefs.SetInt ("v3", 0);
		PlayerPrefs.SetInt ("wallpaper", 0);
		PlayerPrefs.SetInt ("iswatched1", 0);
		PlayerPrefs.SetInt ("iswatched2", 0);
		PlayerPrefs.SetInt ("iswatched3", 0);
		PlayerPrefs.SetInt ("iswatched4", 0);
		PlayerPrefs.SetInt ("money", 1000);
		PlayerPrefs.SetInt ("isunlocked1", 0);
		PlayerPrefs.SetInt ("isunlocked2", 0);
		PlayerPrefs.SetInt ("isunlocked3", 0);
		PlayerPrefs.SetInt ("isunlocked4", 0);
		PlayerPrefs.SetInt ("isunlocked5", 0);
		PlayerPrefs.SetInt ("kaszanka", 0);
		PlayerPrefs.SetInt ("cebula", 0);
		PlayerPrefs.SetInt ("burak", 0);
		PlayerPrefs.SetInt ("kartofle", 0);
		PlayerPrefs.SetInt ("bigos", 0);
		PlayerPrefs.SetInt ("zurek", 0);
		PlayerPrefs.SetInt ("chleb", 0);
		PlayerPrefs.SetInt ("wage", 0);
		PlayerPrefs.SetFloat ("maxwage", 500);
		PlayerPrefs.SetInt ("isbuy0",0);
		PlayerPrefs.SetInt ("isbuy1",0);
		PlayerPrefs.SetInt ("isbuy2",0);
		PlayerPrefs.SetInt ("isbuy3",0);
		PlayerPrefs.SetInt ("isbuy4",0);
		PlayerPrefs.SetInt ("isbuy5",0);
		PlayerPrefs.SetInt ("isbuy6",0);
		PlayerPrefs.SetInt ("isbuy7",0);
		PlayerPrefs.SetInt ("isbuy8",0);
		PlayerPrefs.SetInt ("isbuy9",0);
		PlayerPrefs.SetInt ("isbuy10",0);
		PlayerPrefs.SetInt ("isbuy11",0);
		PlayerPrefs.SetInt ("isPioter",0);
		PlayerPrefs.SetInt ("tires",0);
		PlayerPrefs.SetInt ("siano",0);
		PlayerPrefs.SetInt ("xp",0);
		PlayerPrefs.SetInt ("level",0);
		PlayerPrefs.SetInt ("cyberJanusz",0);
		PlayerPrefs.SetInt ("cjPrice", 1000);
		PlayerPrefs.SetString ("date1", "----");
		PlayerPrefs.SetString ("date2", "----");
		PlayerPrefs.SetString ("date3", "----");
		PlayerPrefs.SetString ("date4", "----");
		PlayerPrefs.SetString ("date5", "----");
		PlayerPrefs.SetInt ("time", 0);
		PlayerPrefs.SetInt ("wannaDelay", 120);
		PlayerPrefs.SetInt("fridgeUpgrade", 0);
		PlayerPrefs.SetInt ("isDownloadedfile1", 0);
		PlayerPrefs.SetInt ("isDownloadedfile2", 0);
		PlayerPrefs.SetInt ("isDownloadedfile3", 0);
		PlayerPrefs.SetInt ("isDownloadedfile4", 0);
		PlayerPrefs.SetInt ("isDownloadedfile5", 0);
		PlayerPrefs.SetInt ("isDownloadedfile6", 0);
		PlayerPrefs.SetInt ("isDownloadedfile7", 0);
		PlayerPrefs.SetInt ("isDownloadedfile8", 0);
		PlayerPrefs.SetInt ("isDownloadedfile9", 0);
		PlayerPrefs.SetInt ("tracktorUpgradeB", 0);
		PlayerPrefs.SetInt ("tracktorUpgradeE", 0);
		PlayerPrefs.SetInt ("valueT", 1);
		PlayerPrefs.SetInt ("usLevel", 0);
		PlayerPrefs.SetInt ("usXp", 0);
		PlayerPrefs.SetInt ("byznes", 0);
		PlayerPrefs.SetInt ("isLoan", 0);        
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
		PlayerPrefs.SetInt ("production", 4);
		PlayerPrefs.SetInt ("distribution", 12);
		PlayerPrefs.SetInt("actualMap", 0);
		PlayerPrefs.SetFloat ("bimberPrice", 2.5f);
		PlayerPrefs.SetFloat("speedT", 10f);

        // Called only after every key above has been written.
        statsManager.LoadUI (true);
		statsManager.type = 0;
		// The ad appears only if the placement is ready and its content casts to
		// ShowAdPlacementContent; otherwise the scene loads without one. Show is given no
		// callback, so the scene load runs straight after it.
		if(Monetization.IsReady(adManager.videoAd)) {    
			ShowAdPlacementContent ad = null;    
			ad = Monetization.GetPlacementContent(adManager.videoAd) as ShowAdPlacementContent;    
			if(ad != null) {        
				ad.Show();   
			} 
		}
		Application.LoadLevel ("main");
	}
		
	public void reviveJanusz() {
		statsManager.type = 0;
		if(Monetization.IsReady(adManager.videoAd))
		{
			ShowAdPlacementContent ad = null;
			ad = Monetization.GetPlacementContent (adManager.videoAd) as ShowAdPlacementContent;
			if (ad != null) 
			{
				ad.Show ();
			}
		}

		statsManager.LoadUI (true);
		// actualMap 0 to 3 selects main, radom, sosnowiec or jama. Any other value loads no scene,
		// and the player stays on this screen.
		switch (PlayerPrefs.GetInt ("actualMap")) {
		case 0:
			Application.LoadLevel ("main");
			break;
		case 1:
			Application.LoadLevel ("radom");
			break;
		case 2:
			Application.LoadLevel ("sosnowiec");
			break;
		case 3:
			Application.LoadLevel ("jama");
			break;
		}
    }

	public void revivalInquiry() {
		revivalPanel.SetActive (true);
	}

	public void newGameInquiry() {
		newGamePanel.SetActive (true);
	}

    /// <summary>
    /// Hides both panels whichever one was opened, so one handler serves either inquiry.
    /// </summary>
    public void decline() {
        revivalPanel.SetActive(false);
        newGamePanel.SetActive(false);
    }
}
