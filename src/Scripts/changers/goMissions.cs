/*
 * Loads the missions scene when this object's collider is clicked.
 */
using UnityEngine;

public class goMissions : MonoBehaviour {
    void OnMouseDown()
    {
        Application.LoadLevel("missions");
    }
}
