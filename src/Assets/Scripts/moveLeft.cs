/*
 * Holds the static ispressedLeft flag true while a pointer is pressed on this UI element.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class moveLeft : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	public static bool ispressedLeft= false;

	public void OnPointerDown(PointerEventData eventData){
		ispressedLeft=true;
	}

	public void OnPointerUp(PointerEventData eventData){
		ispressedLeft=false;
	}
}
