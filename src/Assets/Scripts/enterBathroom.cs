/*
 * When the scene starts, activates each bathroom object whose purchase flag (isbuy2, isbuy7,
 * isbuy5, isbuy6) is 1. It never deactivates anything, so unbought objects stay as they were
 * placed in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class enterBathroom : MonoBehaviour
{
    public GameObject sracz;
    public GameObject zlew;
    public GameObject wanna;
    public GameObject rencznik;

    private void Start()
    {
        if (PlayerPrefs.GetInt("isbuy2") == 1)
        {
            sracz.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isbuy7") == 1)
        {
            zlew.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isbuy5") == 1)
        {
            wanna.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isbuy6") == 1)
        {
            rencznik.SetActive(true);
        }
    }
}
