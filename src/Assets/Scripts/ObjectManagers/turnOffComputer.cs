/*
 * Clicking this object's collider loads the "home" scene.
 */
using UnityEngine;

public class turnOffComputer : MonoBehaviour {

    void OnMouseDown()
    {
        Application.LoadLevel("home");
    }
}
