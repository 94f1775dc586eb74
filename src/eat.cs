using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class eat : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
	public static bool press=false;
	public Image im;
	int j;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (press) {

			// Fill grows 0.05 per frame while held, so it passes 0.7 after about 15 frames and
			// signals eatgameplay, which ends the meal and clears press.
			im.fillAmount+=0.05f;
			if(j==0)
			{
				GetComponent<AudioSource>().Play();
				j=1;
			}
			if(im.fillAmount>0.7f)
			{
				eatgameplay.end=true;
				im.fillAmount=0;
				j=0;
			}
				}
	}
	public void OnPointerDown(PointerEventData eventData)
	{
		
		// press is set while the button is held and cleared on release.
		press=true;

	}
	public void OnPointerUp(PointerEventData eventData)
	{

		press=false;
		j=0;
	}
}
