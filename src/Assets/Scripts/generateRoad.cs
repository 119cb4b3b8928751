/*
 * Builds the race scenery once at start: 200 road, wall and building instances, laid out toward
 * negative x.
 */
using UnityEngine;

public class generateRoad : MonoBehaviour
{
    public GameObject road;
    public GameObject building;
    public GameObject wall;

    private void Start()
    {
		for (int i = 0; i < 200; i++)
		{
            // Roads are spaced 10 apart from x = 10 to -1980, walls 6 apart from 12 to -1182, and
            // buildings 15 apart from -15.
            GameObject instance = Instantiate(road, new Vector3(i * -10 + 10, -4, 0), Quaternion.identity);
            // Every odd tile is mirrored so neighbouring tiles alternate.
            if (i % 2 == 1)
                instance.GetComponent<SpriteRenderer>().flipX = true;
            GameObject instance2 = Instantiate(wall, new Vector3(i * -6 + 12, -0.5f, 0), Quaternion.identity);
            if (i % 2 == 1) 
                instance2.GetComponent<SpriteRenderer>().flipX = true;
            GameObject instance3 = Instantiate(building, new Vector3(i * -15 - 15, 3, 0), Quaternion.identity);
            // Each building gets independent random width and height scales between 1 and 2.
            instance3.transform.localScale = new Vector3(Random.Range(1f, 2f), Random.Range(1f, 2f), 1);
        }
    }
}
