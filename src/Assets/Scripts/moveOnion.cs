/*
 * Drives a ball's Rigidbody2D from the static velocity pair x, y, which other scripts flip through
 * Bounce and bouncePaddle.
 */
using UnityEngine;

public class moveOnion : MonoBehaviour
{
    public static float x;
    public static float y;
    private Rigidbody2D rb;
    private int counter;
    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();

    }

    // Update is called once per frame
    void Update()
    {
        if (!loseCollider.isplaying)
        {
            if (Input.GetMouseButtonDown(0) && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
            {
                counter++;
                // While loseCollider.isplaying is false, the second click outside UI starts play,
                // launches the ball at (-10, -10) and frees its constraints.
                if (counter == 2)
                {
                    counter = 0;
                    loseCollider.isplaying = true;
                    x = -10;
                    y = -10;
                    rb.constraints = RigidbodyConstraints2D.None;
                }
            }

        }
        // Velocity is reapplied every frame, so x and y override whatever the physics step
        // changed.
        rb.velocity = new Vector3(x, y, 0);
    }
    public static void Bounce()
    {
        y = -y;
    }
    public static void bouncePaddle()
    {
        x = -x;
    }
}
