/*
 * Clicking this object's collider loads the alchemik scene.
 */
using UnityEngine;

public class goAlchemik : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("alchemik");
    }

}
