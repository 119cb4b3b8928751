/*
 * Waits four seconds, then loads the transit scene for maps 1 to 3 without calling LoadUI; other
 * map values load nothing.
 */
using UnityEngine;
using System.Collections;

public class nextTranzyt : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
        yield return new WaitForSeconds(4f);
        switch (PlayerPrefs.GetInt("actualMap"))
        {
            case 1:
                Application.LoadLevel("radomT");
                break;
            case 2:
                Application.LoadLevel("sosnowiecT");
                break;
            case 3:
                Application.LoadLevel("jamaT");
                break;

        }
    }
}
