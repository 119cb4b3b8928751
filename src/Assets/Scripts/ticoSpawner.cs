/*
 * Waits 2 seconds, then drives the object right at 5 units per second until x reaches 15. It then
 * puts the object back at (-15, -3.5, 0) and waits a random 20 to 60 seconds before the next pass.
 */
using UnityEngine;

public class ticoSpawner : MonoBehaviour
{
    float timer;
    float maxTime;
    bool isstarted;

    private void Start()
    {
        maxTime = 2;
    }

    private void Update()
    {
        if (isstarted == false) 
        {
            // The timer runs only while idle, so a pass's duration does not shorten the next wait.
            timer += Time.deltaTime;
        }
        if(timer >= maxTime)
        {
            timer = 0;
            // Picks the wait that follows the pass now starting.
            maxTime = Random.Range(20f, 60f);
            isstarted = true;
        }
        if(isstarted == true)
        {
            transform.position += Vector3.right * 5 * Time.deltaTime;
            if (transform.position.x >= 15)
            {
                transform.position = new Vector3(-15, -3.5f, 0);
                isstarted = false;
            }
        }
    }
}
