/*
 * On hitting an object tagged mil, this projectile deals 20 damage through milMovement.attackMil,
 * spawns shootEffect and destroys itself.
 */
using UnityEngine;

public class hitMil : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "mil")
        {
            milMovement.attackMil(20f);
            Instantiate(shootEffect, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
    public GameObject shootEffect;
}
