/*
 * A pickup that, when an object tagged Traktor touches it, adds to the stored xp and to the shared
 * score, refreshes the counter text and shows a short popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class collectHay : MonoBehaviour {
    public GameObject collectCanvas;
    private GameObject pointsCounter;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Traktor")
        {

            // xp gains a quarter of valueT, truncated, so a valueT of 10 adds 2.
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp")+(int)(PlayerPrefs.GetInt("valueT")/4f));
            HayBaleGenerator.points += PlayerPrefs.GetInt("valueT");
            pointsCounter = GameObject.FindGameObjectWithTag("counter");
            pointsCounter.GetComponent<Text>().text = HayBaleGenerator.points.ToString();
            pointsCounter.GetComponent<Animator>().Play("scaleText", 0, 0.5f);
            GameObject instance = Instantiate(collectCanvas, transform.position, Quaternion.identity);
            instance.transform.GetChild(0).GetComponent<Text>().text = "+"+PlayerPrefs.GetInt("valueT").ToString();
            // The popup lasts half a second; the pickup itself is destroyed at once.
            Destroy(instance, 0.5f);
            Destroy(this.gameObject);
        }

    }
}
