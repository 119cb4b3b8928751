/*
 * Computes the player's level from saved xp, shows what is required to leave the current map, and
 * moves the player on when every requirement is met. setLevel promotes by at most one level per
 * call and saves the leftover xp to PlayerPrefs and the static xp field; setXpR then reads the
 * resulting level to pick the xp target shown. setRequierments fills the level, money and
 * mission-flag thresholds for the saved "actualMap". continueJourney checks them, advances
 * "actualMap", takes the money and loads the transit scene or the end screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelingManager : MonoBehaviour {

	public Text levelCounter;
	public Text xpCounter;
	public Text levelRequierment;
	public Text moneyRequierment;
	public Text missionRequierment;
	public Text finilizeStatus;
	public Text missionLabel;

	/// <summary>
	/// Thresholds for the current map, filled by setRequierments. missionR is the PlayerPrefs key
	/// whose value 1 marks that map's mission as done.
	/// </summary>
	private int levelR;
	private int moneyR;
	private string missionR;
	private string missionName;
	private int actualMap;
	private int actualLevel;
	private int xpR;

	/// <summary>
	/// Leftover xp after the latest setLevel call. It is static because setLevel is static and
	/// writes it.
	/// </summary>
	public static int xp;

	void Start () {
		// Each setLevel call raises the level by at most one, so the loop allows up to 25
		// promotions from saved xp. Example: level 0 with 180 xp becomes level 1 with 130 left,
		// then level 2 with 30 left, then stops because 30 < 250; the screen shows 30/250.
		for (int i = 0; i < 25; i++) {			
			setRequierments ();
			levelingManager.setLevel ();
			setXpR ();
		}
		levelCounter.text = "Poziom " + PlayerPrefs.GetInt ("level");
		xpCounter.text = xp + "/" + xpR;
		levelRequierment.text = actualLevel + "/" + levelR;
		// The parent object must also carry a Text component, or GetComponent returns null and
		// setting its color throws. The same holds for the two checks below.
		if (actualLevel >= levelR) {
			levelRequierment.transform.parent.GetComponent<Text> ().color = Color.green;
			levelRequierment.color = Color.green;
		}
		moneyRequierment.text = PlayerPrefs.GetInt ("money") + "/" + moneyR;
		if (PlayerPrefs.GetInt ("money") >= moneyR) {
			moneyRequierment.transform.parent.GetComponent<Text> ().color = Color.green;
			moneyRequierment.color = Color.green;
		}
		// A flag of 0 shows red and 1 shows green; any other value leaves the label and its colors
		// unchanged.
		if (PlayerPrefs.GetInt (missionR) == 0) {
			missionRequierment.text = "Nieukończone";
			missionRequierment.transform.parent.GetComponent<Text> ().color = Color.red;
			missionRequierment.color = Color.red;
		} else if (PlayerPrefs.GetInt (missionR) == 1) {
			missionRequierment.text = "Ukończone";
			missionRequierment.transform.parent.GetComponent<Text> ().color = Color.green;
			missionRequierment.color = Color.green;
		}
		missionLabel.text = missionName;
	}

	public void continueJourney() {
		// All three must hold at once. For map 0 that means 20000 money, "isunlocked1" at 1 and
		// level 5 or higher. Otherwise only the message appears and nothing is saved.
		if (PlayerPrefs.GetInt ("money") >= moneyR && PlayerPrefs.GetInt (missionR) == 1 && actualLevel >= levelR) {
			PlayerPrefs.SetInt ("actualMap", PlayerPrefs.GetInt("actualMap") + 1);
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - moneyR);
			statsManager.LoadUI (false);
			// Reads the map value just incremented, so leaving map 3 gives 4 and goes to
			// "endScreen", while maps 1 to 3 pass through "tranzyt".
			if (PlayerPrefs.GetInt ("actualMap") <= 3) {
				Application.LoadLevel ("tranzyt");
			} else if (PlayerPrefs.GetInt ("actualMap") > 3) {
                statsManager.LoadUI (false);
                Application.LoadLevel("endScreen");
			}
		} else {
			statsManager.DisplayMessage ("NIE SPEŁNIASZ WYMAGAŃ!");
		}
	}

	/// <summary>
	/// Map values outside 0 to 3 match no case and leave every field and finilizeStatus unchanged.
	/// </summary>
	void setRequierments() {
		actualMap = PlayerPrefs.GetInt ("actualMap");
		switch (actualMap) {
		case 0:
			levelR = 5;
			moneyR = 20000;
			missionR = "isunlocked1";
			finilizeStatus.text = "Przeprowadzka do Radomia";
			missionName = "Duma Wsi";
			break;
		case 1:
			levelR = 10;
			moneyR = 300000;
			missionR = "isunlocked2";
			finilizeStatus.text = "Przeprowadzka do Sosnowca";
			missionName = "Król Ulicy";
			break;
		case 2:
			levelR = 15;
			moneyR = 5000000;
			missionR = "isunlocked3";
			finilizeStatus.text = "Przeprowadzka do Jamy Teściowej";
			missionName = "Bitwa o Karpia";
			break;
		case 3:
			levelR = 25;
			moneyR = 100000000;
			missionR = "isunlocked4";
			finilizeStatus.text = "UKOŃCZ GRĘ!!!";
			missionName = "Gra o Wszystko";
			break;
		}
	}

	/// <summary>
	/// Only the entry for the current level is checked. Its threshold is subtracted rather than the
	/// xp being reset, so surplus xp carries over. Level 25 and above have no case, which makes 25
	/// the highest level reachable here.
	/// </summary>
	static public void setLevel() {
		xp = PlayerPrefs.GetInt ("xp");
		switch (PlayerPrefs.GetInt ("level")) {
		case 0:
			if (xp >= 50) {
				xp -= 50;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 1:
			if (xp >= 100) {
				xp -= 100;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 2:
			if (xp >= 250) {
				xp -= 250;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 3:
			if (xp >= 400) {
				xp -= 400;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 4:
			if (xp >= 750) {
				xp -= 750;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 5:
			if (xp >= 1200) {
				xp -= 1200;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 6:
			if (xp >= 2000) {
				xp -= 2000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 7:
			if (xp >= 3000) {
				xp -= 3000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 8:
			if (xp >= 4000) {
				xp -= 4000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 9:
			if (xp >= 5000) {
				xp -= 5000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 10:
			if (xp >= 6000) {
				xp -= 6000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 11:
			if (xp >= 7500) {
				xp -= 7500;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 12:
			if (xp >= 8500) {
				xp -= 8500;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 13:
			if (xp >= 10000) {
				xp -= 10000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 14:
			if (xp >= 12000) {
				xp -= 12000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 15:
			if (xp >= 15000) {
				xp -= 15000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 16:
			if (xp >= 20000) {
				xp -= 20000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 17:
			if (xp >= 25000) {
				xp -= 25000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 18:
			if (xp >= 30000) {
				xp -= 30000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 19:
			if (xp >= 35000) {
				xp -= 35000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 20:
			if (xp >= 40000) {
				xp -= 40000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 21:
			if (xp >= 50000) {
				xp -= 50000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 22:
			if (xp >= 60000) {
				xp -= 60000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 23:
			if (xp >= 75000) {
				xp -= 75000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		case 24:
			if (xp >= 100000) {
				xp -= 100000;
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
			}
			break;
		}
		// Saving the remainder stops xp spent on a promotion from being counted again on the next
		// call.
		PlayerPrefs.SetInt ("xp", xp);
	}

	/// <summary>
	/// Repeats setLevel's thresholds and has to change along with them, or the shown target will
	/// not match the real promotion point. Level 25 gets 999999999, putting its target out of
	/// reach.
	/// </summary>
	void setXpR() {
		actualLevel = PlayerPrefs.GetInt ("level");
		if (actualLevel == 0) {
			xpR = 50;
		} else if (actualLevel == 1) {
			xpR = 100;
		} else if (actualLevel == 2) {
			xpR = 250;
		} else if (actualLevel == 3) {
			xpR = 400;
		} else if (actualLevel == 4) {
			xpR = 750;
		} else if (actualLevel == 5) {
			xpR = 1200;
		} else if (actualLevel == 6) {
			xpR = 2000;
		} else if (actualLevel == 7) {
			xpR = 3000;
		} else if (actualLevel == 8) {
			xpR = 4000;
		} else if (actualLevel == 9) {
			xpR = 5000;
		} else if (actualLevel == 10) {
			xpR = 6000;
		} else if (actualLevel == 11) {
			xpR = 7500;
		} else if (actualLevel == 12) {
			xpR = 8500;
		} else if (actualLevel == 13) {
			xpR = 10000;
		} else if (actualLevel == 14) {
			xpR = 12000;
		} else if (actualLevel == 15) {
			xpR = 15000;
		} else if (actualLevel == 16) {
			xpR = 20000;
		} else if (actualLevel == 17) {
			xpR = 25000;
		} else if (actualLevel == 18) {
			xpR = 30000;
		} else if (actualLevel == 19) {
			xpR = 35000;
		} else if (actualLevel == 20) {
			xpR = 40000;
		} else if (actualLevel == 21) {
			xpR = 50000;
		} else if (actualLevel == 22) {
			xpR = 60000;
		} else if (actualLevel == 23) {
			xpR = 75000;
		} else if (actualLevel == 24) {
			xpR = 100000;
		} else if (actualLevel == 25) {
			xpR = 999999999;
		}
	}
}
