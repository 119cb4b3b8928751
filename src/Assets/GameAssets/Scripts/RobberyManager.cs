/*
 * Gates the escape level at player level 3. Start colours the requirement text green or red, and
 * LetsBegin either loads "SomsiadEscape" or shows a too-low-level message.
 */
using UnityEngine;
using UnityEngine.UI;

public class RobberyManager : MonoBehaviour {

    public Text LevelRequieredText;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("level") >= 3)
        {
            LevelRequieredText.color = Color.green;
        } else if (PlayerPrefs.GetInt("level") < 3)
        {
            LevelRequieredText.color = Color.red;
        }
	}
	
	public void LetsBegin()
    {
        if (PlayerPrefs.GetInt("level") >= 3)
        {
            Application.LoadLevel("SomsiadEscape");
        }
        else if (PlayerPrefs.GetInt("level") < 3)
        {
            statsManager.DisplayMessage("MASZ ZA NISKI POZIOM");
            
        }
    }
}
