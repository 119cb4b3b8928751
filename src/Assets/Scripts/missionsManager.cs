/*
 * Sets up four mission panels from saved progress when the scene starts. Every panel in
 * missionPanel is first reset to a grey background and grey title. Then each PlayerPrefs flag from
 * isunlocked1 to isunlocked4 that equals 1 marks the panel at index 0 to 3 as done. Such a panel
 * gets its completion title, the date string saved under date1 to date4, and green colours. Each
 * panel needs an Image on itself, a title Text as child 0 and a date Text as child 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class missionsManager : MonoBehaviour
{
    public GameObject[] missionPanel;
	private Color32 uncomplete;
	private Color32 complete;
	private Color32 cText;
	private Color32 unText;

    void Start()
    {
		// Backgrounds use alpha 100 of 255, so panels stay partly see-through, while the text
		// colours are fully opaque.
		uncomplete= new Color32(199,199,199,100);
		complete  = new Color32(116,255,134,100);
		unText    = new Color32(111,111,111,255);
		cText     = new Color32(7,214,000,255);


		// Resetting every panel first means any panel past index 3 always keeps the incomplete
		// look.
		for(int i=0;i<missionPanel.Length;i++){
			missionPanel[i].GetComponent<Image>().color=uncomplete;
			missionPanel[i].transform.GetChild(0).GetComponent<Text>().color=unText;
		}
       //1
        if (PlayerPrefs.GetInt("isunlocked1") == 1)
        {
			// The title is replaced only on completion; otherwise child 0 keeps the text it has in
			// the scene.
			missionPanel[0].transform.GetChild(0).GetComponent<Text>().text="DUMA WSI:UKOŃCZONO";
            // The date is the day.month string that statsManager.CompleteMission stores for this
            // mission.
            missionPanel[0].transform.GetChild(1).GetComponent<Text>().text=PlayerPrefs.GetString("date1");
			missionPanel[0].GetComponent<Image>().color=complete;
			missionPanel[0].transform.GetChild(0).GetComponent<Text>().color=cText;
        }
	//2
        if (PlayerPrefs.GetInt("isunlocked2") == 1)
        {
			missionPanel[1].transform.GetChild(0).GetComponent<Text>().text="KRÓL ULICY:UKOŃCZONO";
			missionPanel[1].transform.GetChild(1).GetComponent<Text>().text=PlayerPrefs.GetString("date2");
			missionPanel[1].GetComponent<Image>().color=complete;
			missionPanel[1].transform.GetChild(0).GetComponent<Text>().color=cText;
        }
	//3
        if (PlayerPrefs.GetInt("isunlocked3") == 1)
        {
			missionPanel[2].transform.GetChild(0).GetComponent<Text>().text="BITWA O KARPIA:UKOŃCZONO";
			missionPanel[2].transform.GetChild(1).GetComponent<Text>().text=PlayerPrefs.GetString("date3");
			missionPanel[2].GetComponent<Image>().color=complete;
			missionPanel[2].transform.GetChild(0).GetComponent<Text>().color=cText;
        }
	//4
        if (PlayerPrefs.GetInt("isunlocked4") == 1)
        {
			missionPanel[3].transform.GetChild(0).GetComponent<Text>().text="GRA O WSZYSTKO:UKOŃCZONO";
			missionPanel[3].transform.GetChild(1).GetComponent<Text>().text=PlayerPrefs.GetString("date4");
			missionPanel[3].GetComponent<Image>().color=complete;
			missionPanel[3].transform.GetChild(0).GetComponent<Text>().color=cText;
        }
    }
}
