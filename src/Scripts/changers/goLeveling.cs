/*
 * On click, loads leveling and calls statsManager.LoadUI with false.
 */
using UnityEngine;

public class goLeveling : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("leveling");
        statsManager.LoadUI(false);
    }
}
