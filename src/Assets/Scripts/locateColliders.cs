/*
 * Moves two pairs of 2D colliders onto the top, bottom, left and right screen edges on Awake.
 */
using UnityEngine;

public class locateColliders : MonoBehaviour {

    public GameObject vertical;
    public GameObject horizontal;
    Vector3 screenToWorld;
	// Use this for initialization
	void Awake () {
        screenToWorld = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        // Needs at least two Collider2D on each object, in component order: first one above,
        // second below.
        Collider2D[] topBottom = vertical.GetComponents<Collider2D>();
        topBottom[0].offset = new Vector3(0, screenToWorld.y, 0);
        topBottom[1].offset = new Vector3(0, -screenToWorld.y, 0);
        Collider2D[] leftRight = horizontal.GetComponents<Collider2D>();
        // Side walls sit 1.2 units inside the screen edges.
        leftRight[0].offset = new Vector3(screenToWorld.x - 1.2f, 0, 0);
        leftRight[1].offset = new Vector3(-screenToWorld.x + 1.2f, 0, 0);
    }        
}
