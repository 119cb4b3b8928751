/*
 * A bale that hits an object tagged Traktor spawns a hit effect, calls TakeDamage on that object
 * and destroys itself; clicking it also destroys it.
 */
using UnityEngine;

public class HaystackColliding : MonoBehaviour {

    public GameObject hitEffect;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Traktor")
        {
            Instantiate(hitEffect, transform.position, Quaternion.identity);
            collision.gameObject.GetComponent<ControlTracktorNight>().TakeDamage();
            Destroy(this.gameObject);
        }
    }

    private void OnMouseDown()
    {
        Destroy(this.gameObject);
    }
}
