/*
 * Returns to the main scene and calls statsManager.LoadUI with true.
 */
using UnityEngine;

public class escapeStodola : MonoBehaviour
{
    public void exitStodola()
    {
        Application.LoadLevel("main");
        statsManager.LoadUI(true);
    }
}
