/*
 * While the left mouse button is held, this object follows the mouse horizontally within x -6 to
 * 6. escapeKibel turns the shared sPoints into xp and returns to the bathroom.
 */
using UnityEngine;

public class kibelController : MonoBehaviour {
    private Vector3 mousePos;
    private float mouseX;
    /// <summary>
    /// Static, so the value is kept until escapeKibel zeroes it.
    /// </summary>
    public static int sPoints = 0;
    public static Animator scalePoints;
    void Start()
    {
        scalePoints = GameObject.FindGameObjectWithTag("counter").GetComponent<Animator>();
    }
    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mouseX = Mathf.Clamp(mousePos.x, -6f, 6f);
            transform.position = new Vector3(mouseX, transform.position.y, 0);
        }

    }
    public void escapeKibel()
    {
        // Integer division halves the points, rounding down, so 7 points give 3 xp.
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp")+sPoints/2);
        sPoints = 0;
        statsManager.LoadUI(true);
        Application.LoadLevel("bathroom");
    }
}
