/*
 * On click, loads commercial and calls statsManager.LoadUI with false.
 */
using UnityEngine;

public class goCommercial : MonoBehaviour {
	void OnMouseDown()
    {
		Application.LoadLevel("commercial");
        statsManager.LoadUI(false);
	}
}
