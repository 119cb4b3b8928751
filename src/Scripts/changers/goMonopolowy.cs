/*
 * Clicking this object's collider loads the stragan scene.
 */
using UnityEngine;

public class goMonopolowy : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("stragan");
    }
}
