/*
 * Sells all stored siano in one press at 8 money each, or shows a message when the count is 0.
 */
using UnityEngine;

public class sellAll : MonoBehaviour {

	public void sellIt()
	{
			if (PlayerPrefs.GetInt("siano")==0)
			{
				statsManager.DisplayMessage("Nie masz siana!");
			}
			else
			{
				PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + PlayerPrefs.GetInt("siano")*8);
				PlayerPrefs.SetInt("siano",0);
				statsManager.DisplayMessage("Sprzedano wszystko!");
			}		
	}

}
