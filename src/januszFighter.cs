/*
 * Controls the player's ship in the boss fight. It follows the pointer along y = -4 while the
 * button is held and fires an onion bullet upward every 0.3 seconds, each destroyed after 2
 * seconds. It regenerates 10 hp per second up to 200 and loses hp from laser contact and thunder
 * hits.
 */
using UnityEngine;
using UnityEngine.UI;

public class januszFighter : MonoBehaviour {
    /// <summary>
    /// Static, so takeHit and milMovement share it, and it keeps its value across scene loads.
    /// </summary>
    public static float hp = 200f;
    public Image hpBar;
    public GameObject onionBullet;
    float bulletTimer;

    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "laser")
        {
            // Laser damage scales with frame time, so staying in the beam costs 100 hp per second.
            takeHit(100f * Time.deltaTime);
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "thunder")
        {
            // Removing the thunder's collider first means one strike deals its 10 damage only
            // once.
            Destroy(collision.gameObject.GetComponent<BoxCollider2D>());
            takeHit(10f);
        }
    }
	// Update is called once per frame
	void Update () {
	    hp+= 10f * Time.deltaTime;
        if(hp > 200f)
        {
            hp = 200f;
        }
        hpBar.fillAmount = hp / 200f;
        bulletTimer += Time.deltaTime;
        if (bulletTimer >= 0.3f)
        {
            bulletTimer = 0f;
            GameObject tempInstOnion;
            tempInstOnion = Instantiate(onionBullet, gameObject.transform.GetChild(0).position, Quaternion.identity);
            tempInstOnion.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, 1500f));
            Destroy(tempInstOnion, 2f);
        }
        
        if (Input.GetMouseButton(0)){
            transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, -4f, 0f);
            
        }
    }

    /// <summary>
    /// At 0 hp the fight restarts instead of ending: the boss's health goes back to 2000 and the
    /// player's to 200.
    /// </summary>
    public static void takeHit(float dmg)
    {
        hp -= dmg;
        if (hp <= 0f)
        {
            milMovement.health = 2000f;
            hp = 200f;
            statsManager.DisplayMessage("BUHAHAHAHA ZINCIU!");
        }
    }

}
