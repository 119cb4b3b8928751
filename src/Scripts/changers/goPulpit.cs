/*
 * Public closePage loads computerPulpit and passes true to statsManager.LoadUI.
 */
using UnityEngine;

public class goPulpit : MonoBehaviour {
    public void closePage()
    {
        Application.LoadLevel("computerPulpit");
        statsManager.LoadUI(true);
    }
}
