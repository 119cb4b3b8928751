/*
 * Spawns obstacles every second in an endless coroutine. Each round places a random pick of obj[0]
 * or obj[1] at x -16, -32 and so on, keeping its prefab height; obj[2] at 12 units left of the
 * player; and a brick 10 units right that flies left at 15 units/s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObjectGenerator : MonoBehaviour {

    int j, objNumber;
    public GameObject[] obj;
	
	IEnumerator Start () {

        while(true)
        {
            j++;
            yield return new WaitForSeconds(1);
            objNumber = Random.Range(0, 2);
            Instantiate(obj[objNumber], new Vector2(-16*j, obj[objNumber].transform.position.y), Quaternion.identity);
            Instantiate(obj[2], new Vector2(GenerateTerrain.playerX - 12,8), Quaternion.identity);
            GameObject brick = Instantiate(obj[3], new Vector2(GenerateTerrain.playerX + 10, Random.Range(-3f,0)), Quaternion.identity);
            brick.GetComponent<Rigidbody2D>().velocity = Vector2.right * -15;
        }
	}
}
