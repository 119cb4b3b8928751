/*
 * Spins this object about the z axis at 500 degrees per second.
 */
using UnityEngine;

public class rotateAxe : MonoBehaviour {
	void Update(){
		transform.Rotate(0,0,500*Time.deltaTime);
	}
}
