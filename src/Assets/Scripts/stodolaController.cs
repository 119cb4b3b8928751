using UnityEngine;
using UnityEngine.UI;

public class stodolaController : MonoBehaviour {
	public Text sianoCounter;

	// Update is called once per frame
	void Update () {
		// Read every frame, so sales show at once; a missing key shows 0.
		sianoCounter.text = PlayerPrefs.GetInt("siano").ToString();
	}
}
