/*
 * On click, loads jcMarket and calls statsManager.LoadUI with true.
 */
using UnityEngine;

public class goJcMarket : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("jcMarket");
        statsManager.LoadUI(true);
    }
}
