/*
 * Forwards collisions with "ball"-tagged objects to moveOnion.Bounce.
 */
using UnityEngine;
public class bounceCollider : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag =="ball")
        {
            moveOnion.Bounce();
        }
    }
}
