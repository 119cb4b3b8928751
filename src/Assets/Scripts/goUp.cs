/*
 * Clicking this object's collider loads the scene named up.
 */
using UnityEngine;

public class goUp : MonoBehaviour
{
    private void OnMouseDown()
    {
        Application.LoadLevel("up");
    }
}
