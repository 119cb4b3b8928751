/*
 * Loads the barek scene when this object's collider is clicked.
 */
using UnityEngine;

public class goBarek : MonoBehaviour {
	void OnMouseDown()
    {
		Application.LoadLevel("barek");
	}
}
