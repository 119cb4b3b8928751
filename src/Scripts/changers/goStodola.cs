/*
 * Loads the stodola scene when this object's collider is clicked.
 */
using UnityEngine;

public class goStodola : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("stodola");
        
    }
}
