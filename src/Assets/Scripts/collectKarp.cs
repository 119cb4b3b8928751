/*
 * Clicking a carp's collider decrements the shared karpBattleManager.karpsLeft counter, replays
 * the camera shake from 60% through, spawns a one-second blood effect and removes the carp.
 */
using UnityEngine;

public class collectKarp : MonoBehaviour
{
    public GameObject bloodEffect;

    private void OnMouseDown()
    {
        karpBattleManager.karpsLeft -= 1;
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>().Play("cameraShaker", 0, 0.6f);
        GameObject blood = Instantiate(bloodEffect, transform.position, transform.rotation);
        Destroy(blood, 1);
        Destroy(gameObject);
    }
}
