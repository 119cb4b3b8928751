/*
 * After three seconds, calls statsManager.LoadUI(true) and loads the main scene of maps 1 to 3.
 * Map 0, or any other value, leaves the current scene running.
 */
using UnityEngine;
using System.Collections;

public class nextScene : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
        yield return new WaitForSeconds(3f);

        switch (PlayerPrefs.GetInt("actualMap"))
        {
            case 1:
                statsManager.LoadUI(true);
                Application.LoadLevel("radom");
                break;
            case 2:
                statsManager.LoadUI(true);
                Application.LoadLevel("sosnowiec");
                break;
            case 3:
                statsManager.LoadUI(true);
                Application.LoadLevel("jama");
                break;

        }
        
    }
}
