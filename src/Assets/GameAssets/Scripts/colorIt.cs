/*
 * While the mouse button is held, paints the sprite under the pointer in the colour chosen by the
 * static colorId.
 */
using UnityEngine;

public class colorIt : MonoBehaviour {

    public static int colorId = 0;

    void Update()
    {
        if(Input.GetMouseButton(0)==true)
        {
            Vector3 touch = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 touch2D = new Vector2(touch.x,touch.y);

            // A zero-direction ray only tests its start point, so this finds the collider directly
            // under the pointer.
            RaycastHit2D hit = Physics2D.Raycast(touch2D, Vector2.zero);

            if(hit.collider != null)
            {
                // Maps 0 to red, 1 to blue, 2 to green and 3 to yellow; any other id leaves the
                // colour unchanged. The hit object needs a SpriteRenderer.
                switch(colorId)
                {
                    case 0:
                        hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.red;
                        break;
                    case 1:
                        hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.blue;
                        break;
                    case 2:
                        hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.green;
                        break;
                    case 3:
                        hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.yellow;
                        break;
                }
            }
        }
    }

}
