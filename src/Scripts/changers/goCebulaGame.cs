/*
 * On click, loads cebulaGame and calls statsManager.LoadUI with false.
 */
using UnityEngine;

public class goCebulaGame : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("cebulaGame");
        statsManager.LoadUI(false);
    }
}
