/*
 * Builds a long level once at start, laying ground tiles and trees toward negative x, then each
 * frame publishes playerTracktor's x in a static field and follows it while x stays at or below
 * zero.
 */
using UnityEngine;

public class GenerateTerrain : MonoBehaviour {

    public GameObject groundElement;
    public GameObject tree;
    public Transform playerTracktor;
    private int i = 2, distance = 2000;
    public static float playerX;

    // Use this for initialization
    void Start () {
	
        for(int i = 0; i < distance; i++)
        {
            Instantiate(groundElement, new Vector3(i*-2f,-4.5f,0f),Quaternion.identity);

            // Trees go in for i up to 400, 10 apart, so they reach x -4000, about as far as the
            // ground.
            if (i <= distance/5)
            {
                Instantiate(tree, new Vector3(i * -10, Random.Range(-2f,0), 0f), Quaternion.identity);
            }
        }
	}

    private void Update()
    {
        playerX = playerTracktor.position.x;

        if(playerTracktor.position.x <= 0)
        transform.position = new Vector3(playerTracktor.position.x,0,-10);
    }
}
