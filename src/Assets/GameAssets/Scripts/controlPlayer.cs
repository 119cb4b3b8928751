/*
 * Holds the paddle at the right screen edge and, while the button is held, moves it vertically to
 * the pointer within limits. Collisions with "ball" call moveOnion.bouncePaddle.
 */
using UnityEngine;

public class controlPlayer : MonoBehaviour {
    private float min,max;
    private float x = 8f;
    private Vector3 mousePos;

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "ball")
        {
            moveOnion.bouncePaddle();
        }
    }

    private void Start()
    {
        x = (Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x)-1.2f;
        transform.position = new Vector3(x, 0, 0);

        // Takes the top-edge world y, negates it and adds 2. With a top y of 5, min is -3 and max
        // is 3, keeping the paddle 2 units inside each edge.
        min = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y / -1 + 2;
        max = -min;
    }
    private void Update()
    {
        if (!Input.GetMouseButton(0))
            return;

        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        transform.position = new Vector3(x, Mathf.Clamp(mousePos.y, min, max), 0);
    }
}
