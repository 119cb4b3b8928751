/*
 * Button handler that loads the "internet" scene and calls statsManager.LoadUI(true).
 */
using UnityEngine;

public class backToInternet : MonoBehaviour
{
    public void returnToInternet()
    {
        Application.LoadLevel("internet");
        statsManager.LoadUI(true);
    }
}
