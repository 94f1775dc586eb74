using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The water button that drinkWater shows: drinkWater is true while it is held.
/// </summary>
public class water : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
	public static bool drinkWater=false;

	public void OnPointerDown(PointerEventData eventData)
	{
		drinkWater=true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		drinkWater=false;
	}
}
