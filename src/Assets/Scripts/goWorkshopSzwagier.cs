/*
 * Clicking this object's collider loads the scene named workshopSzwagier.
 */
using UnityEngine;

public class goWorkshopSzwagier : MonoBehaviour
{
    private void OnMouseDown()
    {
        Application.LoadLevel("workshopSzwagier");
    }
}
