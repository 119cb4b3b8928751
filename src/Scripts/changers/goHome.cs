/*
 * Loads the home scene when this object's collider is clicked.
 */
using UnityEngine;

public class goHome : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("home");
    }
}
