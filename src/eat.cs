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
			// signals eatgameplay.
			im.fillAmount+=0.05f;
			if(j==0)
			{
				GetComponent<AudioSource>().Play();
				j=1;
			}
			if(im.fillAmount>0.7f)
			{
				eatgameplay.end=true;
				press=!press;
				im.fillAmount=0;
				j=0;
			}
				}
	}
	public void OnPointerDown(PointerEventData eventData)
	{
		
		// press is toggled rather than set, so each down must be followed by an up.
		press=!press;

	}
	public void OnPointerUp(PointerEventData eventData)
	{

		press=!press;
		j=0;
	}
}
