/*
 * Works like moveLeft for the right side: the static ispressedRight stays true from pointer down
 * on this element until pointer up.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class moveRight : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public static bool ispressedRight = false;
  

    public void OnPointerDown(PointerEventData eventData)
    {
        ispressedRight = true;
    }


    public void OnPointerUp(PointerEventData eventData)
    {
       

        ispressedRight = false;
    }

}
