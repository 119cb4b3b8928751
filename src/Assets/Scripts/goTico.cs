/*
 * Clicking calls statsManager.LoadUI(false) and loads maluchManager, but only while isunlocked2 is
 * 0.
 */
using UnityEngine;

public class goTico : MonoBehaviour
{
    private void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("isunlocked2") == 0)
        {
            statsManager.LoadUI(false);
            Application.LoadLevel("maluchManager");
        }  
    }
}
