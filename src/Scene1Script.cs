/*
 * Runs a horizontal button carousel inside panel. Each frame it measures every button's distance
 * from center and wraps any button more than 800 units away to the other end of the row. Unless a
 * drag is under way, it then eases the panel toward the nearest button. StartDrag and EndDrag
 * switch that easing off and on. Choosing a button stores the choice in GameManager and loads a
 * scene after a click.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Scene1Script : MonoBehaviour {

	public RectTransform panel;
	public Button[] bttn;
	public RectTransform center;
	public float[] distance;
	public float[] distReposition;
	private bool dragging = false;
	private int bttnDistance;
	private int minButtonNum;
	private int bttnLength;
	public int StartButton = 1; 

	// Use this for initialization
	void Start () {
		Destroy (GameObject.Find ("apple-pie"));
		bttnLength = bttn.Length;
		distance = new float[bttnLength];
		distReposition = new float[bttnLength];
		
		// Spacing comes from the first two buttons, so at least two buttons are needed and the
		// rest must share that spacing.
		bttnDistance = (int)Mathf.Abs(bttn[1].GetComponent<RectTransform>().anchoredPosition.x - bttn[0].GetComponent<RectTransform>().anchoredPosition.x);

		// StartButton counts from 1 and steps by the spacing, so 3 with buttons 300 apart gives
		// x = -600.
		panel.anchoredPosition = new Vector2 ((StartButton-1) * -bttnDistance, 0);
	}
	
	void Update()
	{
		for(int i=0; i< bttn.Length; i++)
		{
			distReposition[i] = center.GetComponent<RectTransform>().position.x - bttn[i].GetComponent<RectTransform>().position.x;
			distance[i] = Mathf.Abs(distReposition[i]);
			
			if(distReposition[i] > 800)
			{
				float curX = bttn[i].GetComponent<RectTransform>().anchoredPosition.x;
				float curY = bttn[i].GetComponent<RectTransform>().anchoredPosition.y;
				
				// Moving by count times spacing shifts the button one full row length. With 5
				// buttons 300 apart, it jumps 1500.
				Vector2 newAnchoredPos = new Vector2(curX + (bttnLength * bttnDistance), curY);
				bttn[i].GetComponent<RectTransform>().anchoredPosition = newAnchoredPos;          
			}
			
			if(distReposition[i] < -800)
			{
				float curX = bttn[i].GetComponent<RectTransform>().anchoredPosition.x;
				float curY = bttn[i].GetComponent<RectTransform>().anchoredPosition.y;
				
				Vector2 newAnchoredPos = new Vector2(curX - (bttnLength * bttnDistance), curY);
				bttn[i].GetComponent<RectTransform>().anchoredPosition = newAnchoredPos;           
			}
			
		}
		
		float minDistance = Mathf.Min (distance);
		
		for(int a=0; a<bttn.Length; a++)
		{
			// When distances tie, the last matching index wins.
			if(minDistance == distance[a])
			{
				minButtonNum = a;
			}
		}
		
		if(!dragging)
		{
			LerpToBttn(-bttn[minButtonNum].GetComponent<RectTransform>().anchoredPosition.x);
		}
	}
	
	void LerpToBttn(float position)
	{
		// A factor of deltaTime*10 closes about a sixth of the remaining gap per frame at 60 fps,
		// so the motion slows as the panel nears its target.
		float newX = Mathf.Lerp (panel.anchoredPosition.x, position, Time.deltaTime * 10f);
		Vector2 newPosition = new Vector2 (newX, panel.anchoredPosition.y);
		
		panel.anchoredPosition = newPosition;
	}
	
	public void StartDrag()
	{
		dragging = true;
	}
	
	public void EndDrag()
	{
		dragging = false;
	}

	IEnumerator Menu_Selection(int click)
	{
		GameManager.Instance.Selection_Of_MainMenu = click;
	
		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play ();
		// Only 1 loads Scene2; any other value loads Blueberry_Scene.
		if (click == 1) {
					Debug.Log ("Apple");
					yield return new WaitForSeconds (.1f);
					Application.LoadLevel ("Scene2");
			} else {
					yield return new WaitForSeconds (.1f);
					Application.LoadLevel ("Blueberry_Scene");
			}
		AdsHandler.Instance.ShowIntestitial();
	}

	void Main_Menu(int c)
	{
		StartCoroutine(Menu_Selection (c));
	}
}
