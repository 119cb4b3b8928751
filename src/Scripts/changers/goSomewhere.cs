/*
 * Three public methods each load one house scene (bathroom, bedroom or room) and pass true to
 * statsManager.LoadUI.
 */
using UnityEngine;

public class goSomewhere : MonoBehaviour
{
    public void goBathroom()
    {
        Application.LoadLevel("bathroom");
        statsManager.LoadUI(true);
    }
    public void goBedroom()
    {
        Application.LoadLevel("bedroom");
        statsManager.LoadUI(true);
    }
    public void goRoom()
    {
        Application.LoadLevel("room");
        statsManager.LoadUI(true);
    }
}
