/*
 * Public visitRightRoom loads the room scene without calling statsManager.LoadUI.
 */
using UnityEngine;

public class goRoom : MonoBehaviour
{
    public void visitRightRoom()
    {
        Application.LoadLevel("room");
    }
}
