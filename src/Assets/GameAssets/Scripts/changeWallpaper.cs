/*
 * Restores the saved wallpaper index at start and advances it cyclically on each click, saving the
 * new value.
 */
using UnityEngine;

public class changeWallpaper : MonoBehaviour {

    public Sprite[] wallpaper;
    public GameObject screenWallpaper;
    private int number;

    private void Start()
    {
        number = PlayerPrefs.GetInt("wallpaper");
        screenWallpaper.GetComponent<SpriteRenderer>().sprite = wallpaper[number];
    }
    private void OnMouseDown()
    {
        number++;
        // Wraps past the end; with 3 sprites, index 2 becomes 0.
        if (number >= wallpaper.Length)
        {
            number = 0;
        }
        PlayerPrefs.SetInt("wallpaper", number);
        screenWallpaper.GetComponent<SpriteRenderer>().sprite = wallpaper[number];
    }
}
