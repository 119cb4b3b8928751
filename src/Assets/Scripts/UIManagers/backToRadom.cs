/*
 * A button handler that loads the "radom" scene and calls statsManager.LoadUI(true).
 */
using UnityEngine;

public class backToRadom : MonoBehaviour {

    public void enterRadom()
    {
        Application.LoadLevel("radom");
        statsManager.LoadUI(true);
    }
}
