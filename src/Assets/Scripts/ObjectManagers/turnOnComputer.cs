/*
 * Clicking this object's collider loads the "computerPulpit" scene.
 */
using UnityEngine;

public class turnOnComputer : MonoBehaviour {

    void OnMouseDown()
    {
        Application.LoadLevel("computerPulpit");
    }
	
}
