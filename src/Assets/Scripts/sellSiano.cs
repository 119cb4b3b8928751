/*
 * While a pointer is held on this element, each physics step sells one siano for 8 money. The rate
 * therefore follows the fixed timestep, and selling stops when the stock reaches 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class sellSiano : MonoBehaviour,IPointerDownHandler, IPointerUpHandler {
	private bool ispressed;
	
	void FixedUpdate () {
		if(!ispressed)
			return;
		
		if (PlayerPrefs.GetInt("siano")>0)
		{
			PlayerPrefs.SetInt("siano", PlayerPrefs.GetInt("siano")-1);
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")+8);
		}
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		ispressed  = true;
	}
	
	
	public void OnPointerUp(PointerEventData eventData)
	{
		
		ispressed = false;
	}
}
