/*
 * Clicking toggles this object's sprite between blank and transparent, while a coroutine started
 * from Start cycles its first child's sprite through tvBG every 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class tvControl : MonoBehaviour {

    private bool isOn = false;
    public Sprite blank;
    public Sprite transparent;
    public Sprite[] tvBG;
    private int i;

    void OnMouseDown()
    {
        if (isOn)
        {
            isOn = false;
            GetComponent<SpriteRenderer>().sprite = blank;
        }
        else if (!isOn)
        {
            isOn = true;
            GetComponent<SpriteRenderer>().sprite = transparent;
        }
    }
    IEnumerator Start()
    {
        while (true)
        {
            // The index wraps to 0 once it reaches tvBG.Length, so with three sprites the order is
            // 1, 2, 0, 1 and so on.
            i += 1;
            if (i >= tvBG.Length)
                i = 0;
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = tvBG[i];
            yield return new WaitForSeconds(1.5f);
        }

    }
}
