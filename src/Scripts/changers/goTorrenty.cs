/*
 * Loads the torrenty scene when this object's collider is clicked.
 */
using UnityEngine;

public class goTorrenty : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("torrenty");
    }
}
