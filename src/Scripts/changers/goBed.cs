/*
 * On click, loads bed while isPioter is 0 or unset; when it is 1, shows a message instead.
 */
using UnityEngine;

public class goBed : MonoBehaviour {
	void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("isPioter") == 0)
        {
            Application.LoadLevel("bed");
        }
        else if (PlayerPrefs.GetInt("isPioter") == 1)
        {
            statsManager.DisplayMessage("Nie ma piniunszków na kolejne 500+");
        }
	}
}
