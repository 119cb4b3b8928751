/*
 * Spawns a hay bale about every half second, at a random x from -6 to 6 and a height of 10.
 */
using UnityEngine;

public class HayBaleGenerator : MonoBehaviour {

    private float timer=0.5f, actualTimer;
    public GameObject HayBalePrefab;
    public static int points=0;

	// Update is called once per frame
	void Update () {

        actualTimer += Time.deltaTime;

        if(actualTimer > timer)
        {
            // Resetting to zero drops any overshoot.
            actualTimer = 0;
            Instantiate(HayBalePrefab, new Vector3(Random.Range(-6f,6f), 10f), Quaternion.identity);
        }
		
	}
}
