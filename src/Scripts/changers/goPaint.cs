/*
 * On click, loads paint and calls statsManager.LoadUI with false.
 */
using UnityEngine;

public class goPaint: MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("paint");
        statsManager.LoadUI(false);
    }
}
