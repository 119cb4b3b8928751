/*
 * When hit by a "Fire"-tagged object, adds one point, writes the total to the "counter"-tagged
 * Text, plays "scorePoint" from halfway and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class collectShit : MonoBehaviour {
	
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag=="Fire")
        {
            kibelController.sPoints++;
            GameObject.FindGameObjectWithTag("counter").gameObject.GetComponent<Text>().text = kibelController.sPoints.ToString();
            kibelController.scalePoints.Play("scorePoint",0,0.5f);

            Destroy(this.gameObject);
        }
    }
}
