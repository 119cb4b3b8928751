/*
 * Clicking this object's collider loads the bimberFactory scene.
 */
using UnityEngine;

public class goBimberFactory : MonoBehaviour {

    void OnMouseDown() {
        Application.LoadLevel("bimberFactory");
    }
}
