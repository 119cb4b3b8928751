/*
 * Button handler that loads the "home" scene and calls statsManager.LoadUI(true).
 */
using UnityEngine;

public class backToHome : MonoBehaviour
{
    public void backHome()
    {
        Application.LoadLevel("home");
        statsManager.LoadUI(true);
    }
}
