/*
 * On click, loads kibel and calls statsManager.LoadUI with false.
 */
using UnityEngine;

public class goKibel : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("kibel");
        statsManager.LoadUI(false);
    }
}
