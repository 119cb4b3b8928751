/*
 * A click loads the battle scene only while isunlocked4 is 0; after the boss is beaten, it shows a
 * message instead.
 */
using UnityEngine;

public class goBattle : MonoBehaviour {
	void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("isunlocked4") == 0)
        {
            Application.LoadLevel("battle");
        }
        else if(PlayerPrefs.GetInt("isunlocked4") == 1){
            statsManager.DisplayMessage("JUŻ POKONAŁEŚ TEŚCIOWĄ!");
        }
    }
}
