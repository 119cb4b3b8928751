/*
 * Each torrent entry is keyed by its parent object's name. Downloading saves an "isDownloaded"
 * flag under that name, greys the parent Text, disables the button and applies one random stat
 * change.
 */
using UnityEngine;
using UnityEngine.UI;

public class torrentyManager : MonoBehaviour {

    private string positionTitle;
    private int randomizer;

	// Use this for initialization
	void Start () {
        // positionTitle is set here, so downloadTorrent relies on Start having run; entries whose
        // parents share a name share one flag.
        positionTitle = transform.parent.name;
        if (PlayerPrefs.GetInt("isDownloaded" + positionTitle) == 1)
        {
            transform.parent.gameObject.GetComponent<Text>().color = Color.gray;
            GetComponent<Button>().interactable = false;
        }
        
	}

    public void downloadTorrent()
    {
        PlayerPrefs.SetInt("isDownloaded" + positionTitle, 1);
        transform.parent.gameObject.GetComponent<Text>().color = Color.gray;
        GetComponent<Button>().interactable = false;
        // Range(0, 6) gives 0 to 5, one of six equally likely outcomes: money +500 or -350, vodka
        // +3 or -2, or food +35 or -45.
        randomizer = Random.Range(0, 6);
        switch (randomizer)
        {
            case 0:
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 500);
                statsManager.DisplayMessage("+500JC");
                break;
            case 1:
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 350);
                statsManager.DisplayMessage("-350JC");
                break;
            case 2:
                PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") + 3);
                statsManager.DisplayMessage("+3 nachlania");
                break;
            case 3:
                PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") - 2);
                statsManager.DisplayMessage("-2 nachlania");
                break;
            case 4:
                PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") + 35);
                statsManager.DisplayMessage("+35 najedzenia");
                break;
            case 5:
                PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") - 45);
                statsManager.DisplayMessage("-45 najedzenia");
                break;
        }
        // Runs after every outcome, since a stat may have dropped.
        statsManager.checkForEnd();
    }

    public void dowloadJanuszSimulator()
    {
        // Opens a fixed external link and changes no saved state.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AlleLia.JanuszSimulator&hl=pl");
    }
}
