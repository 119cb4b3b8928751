/*
 * Adds HayBaleGenerator.points to "siano", then zeroes them so a later exit cannot add them twice,
 * and returns to main.
 */
using UnityEngine;

public class escapeTracktor : MonoBehaviour
{
    public void ExitTraktor()
    {
        PlayerPrefs.SetInt("siano", PlayerPrefs.GetInt("siano") + HayBaleGenerator.points);
        HayBaleGenerator.points = 0;
        Application.LoadLevel("main");
        statsManager.LoadUI(true);
    }
}
