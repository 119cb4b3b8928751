/*
 * Loads the scene named sosnowiec whenever its public enterSosnowiec method is called.
 */
using UnityEngine;

public class backToSosnowiec : MonoBehaviour
{
    public void enterSosnowiec()
    {
        Application.LoadLevel("sosnowiec");
    }
}
