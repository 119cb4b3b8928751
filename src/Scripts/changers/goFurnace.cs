/*
 * On click, loads furnace and calls statsManager.LoadUI with false.
 */
using UnityEngine;

public class goFurnace : MonoBehaviour {
	void OnMouseDown()
    {
		Application.LoadLevel("furnace");
        statsManager.LoadUI(false);

    }
}
