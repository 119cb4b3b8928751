/*
 * Drives the tractor left or right from two static button flags, setting Rigidbody2D velocity each
 * frame and spinning the wheel children in step with it. Start caches children 0, 1 and 2 and the
 * colliders, so it must run before Update does. changeDirection mirrors the layout whenever the
 * pressed side disagrees with the direction flag.
 */
using UnityEngine;

public class ControlTracktor : MonoBehaviour {
    private float speed=10f;
    private Collider2D[] col;
    private GameObject wheel_s,wheel_b,chimney;
    private Rigidbody2D rg;
    private bool direction;

	// Use this for initialization
	void Start () {
        // Replaces the 10f default; if the "speedT" key was never saved, GetFloat returns 0 and
        // the tractor cannot move.
        speed = PlayerPrefs.GetFloat("speedT");
        direction = false;
        wheel_b = transform.GetChild(0).gameObject;
        wheel_s = transform.GetChild(1).gameObject;
        chimney = transform.GetChild(2).gameObject;

        col = GetComponents<Collider2D>();
        rg = GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {
        // Left is checked first, so it wins when both flags are set; with neither set, the tractor
        // stops.
        if (moveLeft.ispressedLeft)
        {
            if (direction)
                changeDirection(false);

            rg.velocity = transform.right * -speed;
        } else if(moveRight.ispressedRight)
        {
            if (!direction)
                changeDirection(true);

            rg.velocity = transform.right * speed;
        } else
        {
            rg.velocity = Vector3.zero;
        }

        // Degrees per frame. At speed 10 moving right (velocity x 10), each wheel turns -10°,
        // which is clockwise.
        wheel_b.transform.Rotate(0,0,speed*-rg.velocity.x/10);
        wheel_s.transform.Rotate(0,0,speed * -rg.velocity.x / 10);
    }

    void changeDirection(bool dir)
    {
        if(dir == true)
        {
            direction = true;
            wheel_b.transform.localPosition = new Vector3(-1.5f,-0.8f,0f);
            wheel_s.transform.localPosition = new Vector3(1f,-1.1f,0f);
            chimney.transform.localPosition = new Vector3(2.2f,-0.2f,0f);
            // Needs at least two Collider2D components, indexed in component order.
            col[0].offset = new Vector2(-0.25f,-0.1f);
            col[1].offset = new Vector2(-1.05f,1.6f);

            transform.GetComponent<SpriteRenderer>().flipX = true;
        } else if(dir==false)
        {
            direction = false;
            wheel_b.transform.localPosition = new Vector3(1.4f, -0.8f, 0f);
            wheel_s.transform.localPosition = new Vector3(-1f, -1.1f, 0f);
            chimney.transform.localPosition = new Vector3(0, -0.2f, 0f);
            col[0].offset = new Vector2(0.3f, -0.1f);
            col[1].offset = new Vector2(1.05f, 1.6f);

            transform.GetComponent<SpriteRenderer>().flipX = false;
        }
    }
}
