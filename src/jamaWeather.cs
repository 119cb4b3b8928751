/*
 * Runs the weather in the jama scene. Every one to two seconds it spawns a thunder object at a
 * random x and tilt and replays the lightning flash. While drink4 is 1, it also drops a cebula
 * object from above five times a second. activateBuildings toggles whether the first four
 * buildings' colliders take clicks.
 */
using UnityEngine;
using UnityEngine.UI;

public class jamaWeather : MonoBehaviour {

	// Use this for initialization
    float timer;
    /// <summary>
    /// A random delay of 1 to 2 seconds before the next thunder, redrawn after each strike.
    /// </summary>
    float timeGate;
    public GameObject thunder;
    public GameObject thunderLight;

    public GameObject cebula;
    float rainTimer;
    /// <summary>
    /// True while the building colliders are enabled; activateBuildings flips it, and the caption
    /// names the action the next press will take.
    /// </summary>
    bool isactive = true;

    public GameObject[] buildings;
    public Text activateCaption;

	void Start () {
        timeGate = Random.Range(1f, 2f);
    }
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        rainTimer += Time.deltaTime;
        if (timer >= timeGate)
        {
            timer = 0f;
            timeGate = Random.Range(1f, 2f);
            Instantiate(thunder, new Vector3(Random.Range(-5f, 5f), 2.5f, 0f), Quaternion.Euler(new Vector3(0f, 0f, Random.Range(-20f, 20f))));
            thunderLight.GetComponent<Animator>().Play("thunderLightning", 0, 0.5f);
        }
        if (rainTimer >= 0.2f && PlayerPrefs.GetInt("drink4") == 1)
        {
            rainTimer = 0f;
            Instantiate(cebula, new Vector3(Random.Range(-8f, 8f), 10f, 0f), Quaternion.identity);
        }

    }

    public void activateBuildings()
    {

        if (isactive)
        {
            activateCaption.text = "Aktywuj budynki";
            isactive = false;
            for (int i = 0; i < 4; i++)
            {
                buildings[i].GetComponent<BoxCollider2D>().enabled = false;
            }

        }
        else if(!isactive)
        {
            activateCaption.text = "Dezaktywuj budynki";
            isactive = true;
            for (int i = 0; i < 4; i++)
            {
                buildings[i].GetComponent<BoxCollider2D>().enabled = true;
            }

        }

    }


}
