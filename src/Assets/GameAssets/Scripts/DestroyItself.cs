/*
 * Returns to the map scene stored in "actualMap" (0 to 3), calling statsManager.LoadUI(true)
 * first, then destroys this object's grandparent.
 */
using UnityEngine;

public class DestroyItself : MonoBehaviour {

    public void GoMainP()
    {
        switch (PlayerPrefs.GetInt("actualMap"))
        {
            case 0:
                statsManager.LoadUI(true);
                Application.LoadLevel("main");
            break;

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

        // Runs for any stored value, including values with no case, where no scene is loaded.
        Destroy(transform.parent.transform.parent.gameObject);
    }
}
