/*
 * On click, loads internet and calls statsManager.LoadUI with true.
 */
using UnityEngine;

public class goInternet : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("internet");
        statsManager.LoadUI(true);
    }
}
