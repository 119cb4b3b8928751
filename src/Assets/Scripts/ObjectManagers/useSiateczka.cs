/*
 * Each click adds one "cebula" through eatManager, then shows a message only if wage plus
 * eatManager.wage[1] fits within maxwage.
 */
using UnityEngine;

public class useSiateczka : MonoBehaviour {

    void OnMouseDown()
    {
        eatManager.addFood("cebula", 1);
        if (PlayerPrefs.GetInt("wage") + eatManager.wage[1] <= PlayerPrefs.GetFloat("maxwage"))
            statsManager.DisplayMessage("DARMOWA CEBULA!!!");
    }
}
