/*
 * Loads the toolbox scene when this object's collider is clicked.
 */
using UnityEngine;

public class goToolbox : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("toolbox");
    }
}
