/*
 * Moves this object toward the Player's position as read on its first frame. Each frame it covers
 * speed * deltaTime of the remaining gap, about a sixth of it at 60 fps, so it slows as it nears
 * the target.
 */
using UnityEngine;

public class onionAttack : MonoBehaviour {
    float speed = 10f;
    float lenght;
    Vector3 startPos;
    Vector3 endPos;

    float startTime;
    // Use this for initialization
    void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        if (startTime == 0f)
        {
            startPos = transform.localPosition;
            endPos = GameObject.FindGameObjectWithTag("Player").transform.position;
            startTime = Time.deltaTime;
            lenght = Vector3.Distance(startPos, endPos);
        }

        transform.localPosition = Vector3.Lerp(transform.localPosition, endPos, speed * Time.deltaTime);

    }
}
