/*
 * At scene start, removes the carp object and its level-requirement text once the flag isunlocked3
 * equals 1; otherwise it colors that text green at level 12 or above and red below 12.
 */
using UnityEngine;
using UnityEngine.UI;

public class checkKarp : MonoBehaviour
{
    public Text karpLevelRequierment;
    public GameObject karp;
    private void Start()
    {
        if (PlayerPrefs.GetInt("isunlocked3") == 1)
        {
            Destroy(karpLevelRequierment);
            Destroy(karp);
        }
        else
        {
            if (PlayerPrefs.GetInt("level") >= 12)
                karpLevelRequierment.color = Color.green;
            if (PlayerPrefs.GetInt("level") < 12)
                karpLevelRequierment.color = Color.red;
        }
    }
}
