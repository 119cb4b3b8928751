/*
 * After a four-second wait, calls statsManager.LoadUI(true) and loads the transit scene for the
 * current map. For map 0, or any value outside 1 to 3, it stays in the current scene.
 */
using UnityEngine;
using System.Collections;

public class loadTranzyt : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
        yield return new WaitForSeconds(4f);

        switch (PlayerPrefs.GetInt("actualMap"))
        {
            case 1:
                statsManager.LoadUI(true);
                Application.LoadLevel("radomT");
                break;
            case 2:
                statsManager.LoadUI(true);
                Application.LoadLevel("sosnowiecT");
                break;
            case 3:
                statsManager.LoadUI(true);
                Application.LoadLevel("jamaT");
                break;

        }
	
	}

   
}
