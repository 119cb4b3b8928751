/*
 * Clicking this object's collider loads the scene named monument.
 */
using UnityEngine;

public class goMonument : MonoBehaviour
{
    private void OnMouseDown()
    {
        Application.LoadLevel("monument");
    }
}
