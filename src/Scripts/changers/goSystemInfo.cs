/*
 * Loads the systemInfo scene when this object's collider is clicked.
 */
using UnityEngine;

public class goSystemInfo : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("systemInfo");
    }
}
