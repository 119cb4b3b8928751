/*
 * Spawns a 110 by 55 grid of tile copies, 6050 in all, spaced 0.2 units apart from (-10, -5) to
 * (11.8, 5.8).
 */
using UnityEngine;

public class generateCanvas : MonoBehaviour
{
    public GameObject tile;

    private void Start()
    {
        for (int i = 0; i < 110; i++)
        {
            for (int j = 0; j < 55; j++)
            {
                Instantiate(tile, new Vector3(-10 + (i*0.2f), -5 + (j*0.2f), 0), Quaternion.identity);
            }
        }    
    }
}
