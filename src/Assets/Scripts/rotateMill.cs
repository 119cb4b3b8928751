/*
 * Spins this object about the z axis at 10 degrees per second.
 */
using UnityEngine;

public class rotateMill : MonoBehaviour {
	void Update(){
		transform.Rotate(0,0,10*Time.deltaTime);
	}
}
