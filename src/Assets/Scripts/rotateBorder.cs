/*
 * Spins this object about the z axis at 25 degrees per second.
 */
using UnityEngine;

public class rotateBorder : MonoBehaviour {
	void Update(){
		transform.Rotate(0,0,25*Time.deltaTime);
	}
}
