/*
 * On a mouse click on this object's collider, calls statsManager.LoadUI(true) and loads the scene
 * for the saved "actualMap" index 0 to 3; other indices do nothing.
 */
using UnityEngine;

public class leaveHome : MonoBehaviour {

	void OnMouseDown () {
		switch (PlayerPrefs.GetInt ("actualMap")) {
		case 0:
			statsManager.LoadUI (true);
			Application.LoadLevel ("main");
			break;
		case 1:
			statsManager.LoadUI (true);
			Application.LoadLevel ("radom");
			break;
		case 2:
			statsManager.LoadUI (true);
			Application.LoadLevel ("sosnowiec");
			break;
		case 3:
			statsManager.LoadUI (true);
			Application.LoadLevel ("jama");
			break;
		}
	}
}
