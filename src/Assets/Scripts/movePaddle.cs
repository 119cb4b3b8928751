/*
 * Keeps a paddle at a fixed x and makes it follow the ball's y, clamped inside the view, and
 * reverses the ball's x on contact.
 */
using UnityEngine;

public class movePaddle : MonoBehaviour
{
	public Transform ball;
    private float min;
    private float max;
    private float x=-8 ;

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ball"){
			moveOnion.bouncePaddle();
        }
    }

    void Start()
    {
        // The right edge's world x is negated, so with a camera centred on 0 the paddle sits 1.2
        // units in from the left edge.
        x = -Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x+1.2f ;
        // With the top edge at y 5, min is -3 and max is 3, leaving 2 units clear at top and
        // bottom.
        min = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y / -1 +2.0f;
        max = -min;
        transform.position = new Vector3(x, Mathf.Clamp(ball.position.y, min, max), 0);
    }

    // Update is called once per frame
    void Update()
    {
		transform.position = new Vector3(x, Mathf.Clamp(ball.position.y, min, max), 0 );
    }
}
