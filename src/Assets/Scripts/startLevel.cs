/*
 * Waits three seconds after the scene starts, then loads the menu scene.
 */
using UnityEngine;
using System.Collections;

public class startLevel : MonoBehaviour {

	IEnumerator Start(){
		yield return new WaitForSeconds(3);
		Application.LoadLevel("menu");	
	
		}
}
