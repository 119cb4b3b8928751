/*
 * Clicking this object's collider loads the scene named lydl.
 */
using UnityEngine;

public class goLydl : MonoBehaviour
{
    private void OnMouseDown()
    {
        Application.LoadLevel("lydl");
    }
}
