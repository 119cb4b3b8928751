/*
 * Clicking this object's collider loads the scene named bench.
 */
using UnityEngine;

public class goBench : MonoBehaviour
{
    private void OnMouseDown()
    {
        Application.LoadLevel("bench");
    }
}
