/*
 * On click, loads tanioShop and calls statsManager.LoadUI with false.
 */
using UnityEngine;

public class goTanioShop : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("tanioShop");
        statsManager.LoadUI(false);
    }
}
