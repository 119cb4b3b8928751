/*
 * Runs the boss in the battle scene. A thunder strike lands at the player's last sampled x every
 * thunderSpeed seconds. Every ten seconds one of two five-second special attacks starts at random:
 * faster thunder, or a laser sweeping between x = -6 and 6. health is static, so hitMil and
 * januszFighter change it directly. At 0 the boss is hidden, and two seconds later the win is
 * saved in isunlocked4 and the object is destroyed.
 */
using UnityEngine;

public class milMovement : MonoBehaviour {

	// Use this for initialization
    public static float health  = 2000f;
    float timer;
    public GameObject thunderAttack;
    public Transform player;
    public Transform laserFire;
    Vector3 playerPos;

    float laserTimer;
    int randomizer;
    int attackRandomizer;
    float extraAttackTimer;
    float extraAttackLenght;
    float winTimer;

    public GameObject broomLight, winEffect;
    Animator broomLightAnimator;
    bool isstarted;
    bool islaser;
    LineRenderer laserBeam;
    public Transform laserPos;
    Vector3 playerLaserPos;
    float laserX;
    float thunderSpeed = 0.5f;
    bool isLeft;
    /// <summary>
    /// Static and reset in Start, so a win from an earlier fight does not carry into a new one.
    /// </summary>
    static bool isWin;

    public GameObject handL, handR, platform;
    public UnityEngine.UI.Image healthBar;
    Animator cameraShaker;
    public GameObject thunderSound;
    public GameObject laserFilter;

    /// <summary>
    /// Clears isunlocked4 when the fight begins, so the flag is only set again once Update sees the
    /// boss beaten.
    /// </summary>
    void Start () {
        isWin = false;
        cameraShaker = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        PlayerPrefs.SetInt("isunlocked4", 0);
        healthBar.fillAmount = 1f;
        playerPos = player.position;
        broomLightAnimator = broomLight.GetComponent<Animator>();
        laserBeam = laserPos.GetComponent<LineRenderer>();
        laserBeam.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
        // Health is refilled to 2000 here, so this block runs once per defeat; it stops any
        // running attack and hides the boss, while the object stays alive for the win timer.
        if (health <= 0f)
        {
            health = 2000f;
            isWin = true;
            Instantiate(winEffect, this.transform.position, Quaternion.identity);
            this.laserFire.gameObject.SetActive(false);
            laserBeam.enabled = false;
            isstarted = false;
            extraAttackLenght = 0f;
            thunderSpeed = 0.5f;
            islaser = false;
            Destroy(handL);
            Destroy(handR);
            Destroy(platform);
            this.GetComponent<BoxCollider2D>().enabled = false;
            this.GetComponent<SpriteRenderer>().enabled = false;
        }

        if (isWin)
        {
            winTimer += Time.deltaTime;
        }
        // Two seconds after the win, records the mission and unlock flag and destroys this object.
        if (winTimer >= 2f)
        {
            statsManager.enableSound(true);
            statsManager.CompleteMission("GRA O WSZYSTKO", "Pokonaj Teściową");
            statsManager.DisplayMessage("DOKONAŁEŚ NIEMOŻLIWEGO!");
            PlayerPrefs.SetInt("isunlocked4", 1);
            Destroy(this.gameObject);
        }
            
        if (isWin)
        {
            return;
        }
        healthBar.fillAmount = health / 2000f;

        // The laser end point sweeps at 10 units per second between -6 and 6, so one pass takes
        // 1.2 seconds; it keeps moving even while no laser is shown.
        if (isLeft)
        {
            laserX += 10f * Time.deltaTime;
            if(laserX >= 6f)
            {
                isLeft = false;
            }
        }
        else if(!isLeft)
        {
            laserX += -10f * Time.deltaTime;
            if (laserX <= -6f)
            {
                isLeft = true;
            }
        }
        laserTimer += Time.deltaTime;
        if (laserTimer >= 0.1f)
        {
            laserTimer = 0f;
            playerLaserPos = player.position;
        }
        // A special attack lasts five seconds; after that, everything it turned on is switched off
        // and the thunder delay returns to 0.5.
        if (isstarted)
        {
            extraAttackLenght += Time.deltaTime;
            if (extraAttackLenght >= 5f)
            {
                laserFilter.SetActive(false);
                laserFire.gameObject.SetActive(false);
                laserBeam.enabled = false;
                isstarted = false;
                extraAttackLenght = 0f;
                thunderSpeed = 0.5f;
                islaser = false;
            }
        }
        if (!isstarted)
        {
            extraAttackTimer += Time.deltaTime;
        }
        if (extraAttackTimer >= 10f)
        {
            // Random.Range with int bounds excludes the upper one, so this is 0 or 1 with equal
            // odds: 0 speeds thunder to one strike per 0.2 seconds, and 1 starts the laser.
            attackRandomizer = Random.Range(0, 2);

            if (attackRandomizer == 0)
            {
                isstarted = true;
                if (extraAttackTimer > 0f)
                {
                    broomLightAnimator.Play("lightShine", 0, 0.1f);
                }
                extraAttackTimer = 0f;
                thunderSpeed = 0.2f;
            }
            else if (attackRandomizer == 1)
            {
                isstarted = true;
                if (extraAttackTimer > 0f)
                {
                    broomLightAnimator.Play("lightShine", 0, 0.1f);

                }
                extraAttackTimer = 0f;
                islaser = true;
                laserFilter.SetActive(true);
                laserFire.gameObject.SetActive(true);
            }
          
        }

        // The beam runs from laserPos to the sweep point on the ground line y = -4, and laserFire
        // is moved to that same point.
        if (islaser)
        {
            laserBeam.enabled = true;
            laserBeam.SetPosition(0, new Vector3(laserPos.position.x, laserPos.position.y, -1f));
            laserBeam.SetPosition(1, new Vector3(laserX, -4f, 0f));
            laserFire.position = new Vector3(laserX, -4f, 0f);
        }

        // Each strike lands at the x of playerPos, which is only refreshed after spawning, so the
        // thunder hits where the player was at the previous strike. About half of the strikes are
        // mirrored, with the sprite, child position and collider offset flipped together.
        timer += Time.deltaTime;
        if (timer >= thunderSpeed)
        {
            timer = 0f;
            GameObject tempInst;
            tempInst = Instantiate(thunderAttack, new Vector3(playerPos.x, 0.9f, 0f), Quaternion.identity);
            cameraShaker.Play("shakeThunder", 0, 0.8f);
            Instantiate(thunderSound);
            randomizer = Random.Range(0, 2);

            if(randomizer == 0)
            {
                tempInst.GetComponent<SpriteRenderer>().flipX = true;
                tempInst.transform.GetChild(0).transform.localPosition = new Vector3(-0.75f, -2.76f, 0f);
                tempInst.GetComponent<BoxCollider2D>().offset = new Vector2(-0.6f, 0f);
                

            }
            playerPos = player.position;

        }
        
	}


    /// <summary>
    /// hitMil calls this with 20 per bullet; health can drop below 0, and Update handles the defeat
    /// on its next frame.
    /// </summary>
    public static void attackMil(float damage)
    {
        health -= damage;
    }


}
