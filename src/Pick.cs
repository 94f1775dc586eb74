using UnityEngine;

using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Pick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler  {
	public Image im;
public static bool PickAnimal = false;
	void Start () {
	
	}

	void Update () {

		if (PickAnimal == true) {
			// The gauge gains 0.03 per frame, not per second, so it passes 0.9 after about 31
			// frames and then empties.
			im.fillAmount += 0.03f;
			if (im.fillAmount >0.9f) {
				PickAnimal =!PickAnimal;
				im.fillAmount = 0;
			}
		}
	}


	/// <summary>
	/// Press sets PickAnimal and release clears it, so the gauge fills only while held.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData)
	{
		PickAnimal = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		PickAnimal = false;
	}
}
