/*
 * Clicking the falling cebula spawns its effect and adds 100000 money, 150 food, 2000 cyberJanusz
 * and 256 tires. It also sets vodka to 200 and destroys the object.
 */
using UnityEngine;

public class takeCebula : MonoBehaviour {

    public GameObject cebulaEffect;
	void OnMouseDown () {
        Instantiate(cebulaEffect, this.transform.position, Quaternion.identity);
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 100000);
        PlayerPrefs.SetFloat("vodka", 200f);
        PlayerPrefs.SetFloat("food", PlayerPrefs.GetFloat("food") + 150f);
        PlayerPrefs.SetInt("cyberJanusz", PlayerPrefs.GetInt("cyberJanusz") + 2000);
        PlayerPrefs.SetInt("tires", PlayerPrefs.GetInt("tires") + 256);
        Destroy(this.gameObject);

    }
	
}
