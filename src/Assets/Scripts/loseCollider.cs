/*
 * On a 2D collision with an object tagged "ball", clears isplaying, zeroes moveOnion.x and
 * moveOnion.y, and reloads "cebulaGame". Update shows btn only while isplaying is false.
 */
using UnityEngine;

public class loseCollider : MonoBehaviour
{
    public static bool isplaying;
    public GameObject btn;
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ball")
        {
            isplaying = false;
            moveOnion.x = 0;
            moveOnion.y = 0;
            Application.LoadLevel("cebulaGame");
        }
    }

    void Update() {
        if (isplaying) {
            btn.SetActive(false);
        } else if (!isplaying) {
            btn.SetActive(true);
        }
    }
}
