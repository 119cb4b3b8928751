/*
 * Spins this object about z at speed degrees per second, default 20.
 */
using UnityEngine;

public class rotateBg : MonoBehaviour {
	public float speed = 20;
	void Update(){
		transform.Rotate(0,0,speed*Time.deltaTime);
	}
}
