/*
 * Loads the fridge scene when this object's collider is clicked.
 */
using UnityEngine;

public class showFridge : MonoBehaviour {
	void OnMouseDown(){
		Application.LoadLevel("fridge");
	}
}
