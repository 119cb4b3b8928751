/*
 * Sets the "isPioter" flag to 1 and loads the "bedroom" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class makePincetPlus : MonoBehaviour {

    public void letsDoIt() {
        PlayerPrefs.SetInt("isPioter", 1);
        Application.LoadLevel("bedroom");
    }
}
