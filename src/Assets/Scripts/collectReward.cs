/*
 * Runs a timed clicking round. Every click rolls against a chance set by the stored bribe level.
 * On success it adds a random amount to one of six PlayerPrefs keys and shows a popup with the
 * matching icon. On failure it shows a popup with text and no icon. The round length in seconds
 * equals the chance percentage, and when the timer runs out the scene returns to sosnowiec.
 */
using UnityEngine;
using UnityEngine.UI;

public class collectReward : MonoBehaviour
{
    public GameObject rewardPopup;
    public Sprite[] rewardIcon;

    int chance;
    int chanceValue;
    int randomValue;
    int randomThing;
    float time;
    string extraTxt;

    public Text timeCounter;

    private void Start()
    {
        // For bribe level b the chance is 10 + 10b out of 100; at b = 2 it is 30, so rolls 0 to 29
        // succeed.
        chance = 10 + PlayerPrefs.GetInt("bribe") * 10;
        // The round lasts as many seconds as the chance has percent, so bribe 2 gives 30 seconds.
        time = 10 + PlayerPrefs.GetInt("bribe") * 10;
    }

    private void OnMouseDown()
    {
        // The integer overload excludes the upper bound, so rolls run from 0 to 99.
        chanceValue = Random.Range(0, 100);
        if (chanceValue < chance)
        {
            randomValue = Random.Range(10, 20);
            // Gives 0 to 5, one index per switch case and per rewardIcon entry, so rewardIcon
            // needs at least six sprites.
            randomThing = Random.Range(0, 6);
            switch (randomThing)
            {
                case 0:
                    PlayerPrefs.SetInt("cyberJanusz", PlayerPrefs.GetInt("cyberJanusz") + randomValue);
                    // extraTxt is a field that keeps its value between clicks, so each case must
                    // reset it; null concatenates as empty text.
                    extraTxt = null;
                    break;
                case 1:
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + randomValue * 10000);
                    // Money is paid in units of 10000, so appending four zeros shows the real
                    // amount: a roll of 13 adds 130000 and displays +130000.
                    extraTxt = "0000";
                    break;
                case 2:
                    PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + randomValue);
                    extraTxt = null;
                    break;
                case 3:
                    PlayerPrefs.SetInt("v1", PlayerPrefs.GetInt("v1") + randomValue);
                    extraTxt = null;
                    break;
                case 4:
                    PlayerPrefs.SetInt("v2", PlayerPrefs.GetInt("v2") + randomValue);
                    extraTxt = null;
                    break;
                case 5:
                    PlayerPrefs.SetInt("v3", PlayerPrefs.GetInt("v3") + randomValue);
                    extraTxt = null;
                    break;
                default:
                    break;
            }
            GameObject instance = Instantiate(rewardPopup, Camera.main.ScreenToWorldPoint(Input.mousePosition), Quaternion.identity);
            // The mouse position has z of 0, so the converted point lies at the camera's own
            // depth; shifting it 10 along world z moves the popup off that plane.
            instance.transform.position += Vector3.forward * 10;
            // The popup prefab must have a Text as child 0 and an Image as child 1.
            instance.transform.GetChild(0).GetComponent<Text>().text = "+" + randomValue.ToString() + extraTxt;
            instance.transform.GetChild(1).GetComponent<Image>().sprite = rewardIcon[randomThing];
            Destroy(instance, 1f);
        }
        // chanceValue is rolled once before both checks, so exactly one of the two branches runs
        // per click.
        if (chanceValue >= chance)
        {
            GameObject instance = Instantiate(rewardPopup, Camera.main.ScreenToWorldPoint(Input.mousePosition), Quaternion.identity);
            instance.transform.position += Vector3.forward * 10;
            instance.transform.GetChild(0).GetComponent<Text>().text = "dupa";
            instance.transform.GetChild(1).gameObject.SetActive(false);
            Destroy(instance, 1f);
        }
    }

    private void Update()
    {
        time -= Time.deltaTime;
        // The n1 format shows one decimal place, for example 12.3s.
        timeCounter.text = time.ToString("n1") + "s";
        if (time <= 0)
            Application.LoadLevel("sosnowiec");

    }
}
