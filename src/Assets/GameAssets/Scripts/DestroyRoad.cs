/*
 * Removes this road piece once the player is more than 15 units to its left.
 */
using UnityEngine;

public class DestroyRoad : MonoBehaviour {
	
	void Update () {
        if (GenerateTerrain.playerX < transform.position.x - 15)
            Destroy(this.gameObject);
	}
}
