/*
 * Clicking this object's collider loads the scene named monopolowy.
 */
using UnityEngine;

public class goMonopolowyR : MonoBehaviour
{
    private void OnMouseDown()
    {
        Application.LoadLevel("monopolowy");
    }
}
