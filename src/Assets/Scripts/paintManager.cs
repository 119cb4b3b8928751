/*
 * Holds the painting screen's buttons: each colour button stores an index from 0 to 3 in
 * colorIt.colorId. Erase resets every object tagged tile to white. closePaint returns to the
 * computerPulpit scene and shows the game UI.
 */
using UnityEngine;

public class paintManager : MonoBehaviour {
	
	public void chooseRedColor()
	{
		colorIt.colorId = 0;
	}
	
	public void chooseBlueColor()
	{
		colorIt.colorId = 1;
	}
	
	public void chooseGreenColor()
	{
		colorIt.colorId = 2;
	}
	public void chooseYellowColor()
	{
		colorIt.colorId = 3;
	}
	
	public void Erase()
	{
		GameObject[] tileArray = GameObject.FindGameObjectsWithTag ("tile");
		foreach(GameObject o in tileArray)
			o.GetComponent<SpriteRenderer>().color = Color.white;
		
	}
	
	public void closePaint()
	{
		Application.LoadLevel("computerPulpit");
		statsManager.LoadUI (true);
	}
	
}
