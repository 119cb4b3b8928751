/*
 * Runs a trading screen for the saved "cyberJanusz" holding at the saved "cjPrice". Every 2
 * seconds, Update moves the price by a random whole amount within 10% of its current value and
 * saves it, unless freezeAndDefreeze has paused the countdown. sell, sellAll, buy and buyAll write
 * money and holding straight to PlayerPrefs: one unit, the whole holding, one unit, or exactly
 * 1000 units.
 */
using UnityEngine;
using UnityEngine.UI;

public class marketController : MonoBehaviour {

	public Text amount;
	public Text price;
	public Text counter;
	public Text freezeCaption;

	private float timer = 0;
	private bool isStopped = false;
	private float timeInterval = 2f;

	// Use this for initialization
	void Start () {
		// A holding of 1000 or more starts the countdown at a full 2 s; otherwise timer is 0 and
		// the first Update reprices at once.
		if (PlayerPrefs.GetInt ("cyberJanusz") >= 1000) {
			timer = timeInterval;
		}
		amount.text = "x" + PlayerPrefs.GetInt ("cyberJanusz");
		price.text = PlayerPrefs.GetInt ("cjPrice") + "JC";
	}
	
	// Update is called once per frame
	void Update () {
		if (isStopped) {
			return;
		}
		timer -= Time.deltaTime;
		if (timer <= 0) {
			timer = timeInterval;
			// The int cast truncates toward zero. At a price of 1000 the step is mostly between
			// -99 and 99, reaching 100 only at the exact bound. Below 10 the whole range lies
			// under 1, so the price stops moving.
			PlayerPrefs.SetInt("cjPrice", PlayerPrefs.GetInt("cjPrice") + (int)Random.Range(PlayerPrefs.GetInt("cjPrice") * -0.1f, PlayerPrefs.GetInt("cjPrice") * 0.1f));
			price.text = PlayerPrefs.GetInt ("cjPrice") + "JC";
		}
		counter.text = timer.ToString("f1") + "s";
	}

	public void freezeAndDefreeze() {
		if (isStopped) {
			freezeCaption.text = "Zamróź kurs";
			isStopped = false;
		} else if (!isStopped) {
			freezeCaption.text = "Odmróź kurs";
			isStopped = true;
		}
	}

	public void sell() {
		if (PlayerPrefs.GetInt ("cyberJanusz") > 0) {
			PlayerPrefs.SetInt ("cyberJanusz", PlayerPrefs.GetInt ("cyberJanusz") - 1);
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + PlayerPrefs.GetInt ("cjPrice"));
			amount.text = "x" + PlayerPrefs.GetInt ("cyberJanusz");
		}
	}

	public void sellAll() {
		if (PlayerPrefs.GetInt ("cyberJanusz") >= 1) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + PlayerPrefs.GetInt ("cyberJanusz") * PlayerPrefs.GetInt ("cjPrice"));
			PlayerPrefs.SetInt ("cyberJanusz", 0);
			amount.text = "x" + PlayerPrefs.GetInt ("cyberJanusz");
		}
	}

	public void buy() {
		if (PlayerPrefs.GetInt ("money") >= PlayerPrefs.GetInt ("cjPrice")) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - PlayerPrefs.GetInt ("cjPrice"));
			PlayerPrefs.SetInt ("cyberJanusz", PlayerPrefs.GetInt ("cyberJanusz") + 1);
			amount.text = "x" + PlayerPrefs.GetInt ("cyberJanusz");
		}
	}

	public void buyAll() {
		if (PlayerPrefs.GetInt ("money") >= PlayerPrefs.GetInt ("cjPrice") * 1000) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - PlayerPrefs.GetInt ("cjPrice") * 1000);
			PlayerPrefs.SetInt ("cyberJanusz", PlayerPrefs.GetInt ("cyberJanusz") + 1000);
			amount.text = "x" + PlayerPrefs.GetInt ("cyberJanusz");
		}
	}
}
