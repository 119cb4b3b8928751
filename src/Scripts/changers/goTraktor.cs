/*
 * On click, loads tracktorWorkplace when isunlocked1 is 1; when it is 0 or unset, loads
 * TracktorRobbery and calls statsManager.LoadUI with false.
 */
using UnityEngine;

public class goTraktor : MonoBehaviour {
    void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("isunlocked1") == 1)
        {
            Application.LoadLevel("tracktorWorkplace");
        }
        else if (PlayerPrefs.GetInt("isunlocked1") == 0)
        {
            Application.LoadLevel("TracktorRobbery");
            statsManager.LoadUI(false);
        }
    }
}
