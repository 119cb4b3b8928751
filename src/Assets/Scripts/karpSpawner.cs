/*
 * Every 0.4 seconds spawns a carp at a random point with x from -6 to 6 and y from -4 to 4,
 * destroying it after 1.2 seconds.
 */
using UnityEngine;

public class karpSpawner : MonoBehaviour
{
    float timer;
    public GameObject karp;

    private void Update()
    {
        timer += Time.deltaTime;

        if(timer >= 0.4f)
        {
            timer = 0;
            GameObject instance = Instantiate(karp, new Vector3(Random.Range(-6f, 6f), Random.Range(-4f, 4f), 0), Quaternion.identity);
            Destroy(instance, 1.2f);
        }
    }
}
