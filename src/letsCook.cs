/*
 * A click cooks one batch. It takes 15 food and 10 vodka and adds the production value in bimber,
 * doubled while drink3 is 1, plus production / 8 xp; then statsManager.checkForEnd runs.
 */
using UnityEngine;

public class letsCook : MonoBehaviour {

    public GameObject bimberEffect;
    int multiplier;

    void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("drink3") == 1)
        {
            multiplier = 2;
        }else if(PlayerPrefs.GetInt("drink3") == 0)
        {
            multiplier = 1;
        }
        PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") - 15f);
        PlayerPrefs.SetFloat("vodka", PlayerPrefs.GetFloat("vodka") - 10f);
        // With the starting production of 4, a batch gives 4 bimber, or 8 with drink3, and 4 / 8 =
        // 0 xp by integer division.
        PlayerPrefs.SetInt("bimber", PlayerPrefs.GetInt("bimber") + (PlayerPrefs.GetInt("production") * multiplier));
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + (PlayerPrefs.GetInt("production") / 8));
        Instantiate(bimberEffect, new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f), Quaternion.identity);
        statsManager.checkForEnd();
    }
}
