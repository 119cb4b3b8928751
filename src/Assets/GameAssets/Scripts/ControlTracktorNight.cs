/*
 * Runs the night escape. Once the static isStarted flag is raised, the tractor moves left at a
 * fixed speed while a progress bar and pointer track the distance travelled. Reaching x -996
 * unlocks the tractor once. TakeDamage counts hp down and reloads the escape scene at zero while
 * the tractor is still locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlTracktorNight : MonoBehaviour
{

    private float speed = 8f;
    private GameObject wheel_s, wheel_b;
    private Rigidbody2D rg;
    public Image pointer;
    public Image line;
    private float percent;
    public Text hpDisplay;
    private float hp = 280f;
    public static bool isStarted;


    // Use this for initialization
    void Start()
    {
        // Reset on each scene load, so the tractor waits until TalkSomsiadController sets it.
        isStarted = false;
        wheel_b = transform.GetChild(0).gameObject;
        wheel_s = transform.GetChild(1).gameObject;
        rg = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        if (!isStarted)
            return;

        rg.velocity = Vector2.right * -speed;

        wheel_b.transform.Rotate(0, 0, speed * -rg.velocity.x / 10);
        wheel_s.transform.Rotate(0, 0, speed * -rg.velocity.x / 10);

        // Progress runs from 0 at x 4 to 1 at x -996. The pointer then moves from local x 250 to
        // -250; for example, x -496 gives 0.5, pointer 0 and "50.0%".
        line.fillAmount = (-transform.position.x+4)/1000;
        pointer.transform.localPosition = new Vector2(line.fillAmount * -500+250,-25);

        percent = ((-transform.position.x + 4) / 1000) * 100;
        pointer.transform.GetChild(0).GetComponent<Text>().text = percent.ToString("n1")+"%";

        if(transform.position.x <= -996 && PlayerPrefs.GetInt("isunlocked1")==0)
        {
            PlayerPrefs.SetInt("isunlocked1", 1);
            statsManager.DisplayMessage("ODBLOKOWANO TRAKTOR");
            statsManager.CompleteMission("DUMA WSI", "UKRADNIJ TRAKTOR SOMSIADOWI");
        }
    }

    public void TakeDamage()
    {
        hp--;
        hpDisplay.text = hp.ToString() + "hp";

        // After the unlock key is set, hp keeps falling but the scene is no longer reloaded.
        if(hp <= 0 && PlayerPrefs.GetInt("isunlocked1")==0)
        {
            Application.LoadLevel("SomsiadEscape");
        }
    }
}
