/*
 * Runs the topping step. Start shows the main menu's pie on apple-pie and clears any earlier
 * topping choice in GameManager. Once T_Ing_Select records a 1-based topping index, each click
 * inside a fixed area that the ray hits places a copy of the matching Srup_Item prefab as a child
 * of apple-pie. next shows panel[0] and moves to Scene7 only after a topping has been placed.
 */
using UnityEngine;
using System.Collections;

public class Scene6script : MonoBehaviour {
	
	/// <summary>
	/// Topping prefabs indexed by syrup_selection minus one, so selection 1 uses element 0.
	/// </summary>
	public GameObject[] Srup_Item;
	
	/// <summary>
	/// World x and y of the pointer, taken from the camera ray origin each frame.
	/// </summary>
	Vector2 tapPosition;
	
	/// <summary>
	/// panel[0] is hidden at Start and shown by next. Both panels drop to y -500 while paused and
	/// return to -250 on resume.
	/// </summary>
	public GameObject[] panel;
	
	bool b_isSyrupPlaced;
	
	
	// Use this for initialization
	void Start () 
	{   
		GameObject.Find ("calling_Obj").GetComponent<AudioSource>().Play();
		
		switch(GameManager.Instance.Selection_Of_MainMenu)
		{
			
		case 1:
			GameObject.Find("apple-pie").GetComponent<tk2dSprite>().SetSprite("4-apple-pie");
			break;
			
		case 2:
			GameObject.Find("apple-pie").GetComponent<tk2dSprite>().SetSprite("5-blueberry");
			break;
			
		case 3:
			GameObject.Find("apple-pie").GetComponent<tk2dSprite>().SetSprite("2-charry-pie");
			break;
			
		case 4:
			GameObject.Find("apple-pie").GetComponent<tk2dSprite>().SetSprite("1-mango-pie");
			break;	
			
		case 5:
			GameObject.Find("apple-pie").GetComponent<tk2dSprite>().SetSprite("3-strawberry-pie");
			break;
			
		}
		
		// Clearing the choice means clicks place nothing until T_Ing_Select runs again in this
		// scene.
		GameManager.Instance.syrup_selection = 0;
		GameManager.Instance.b_isSyrupSelected = false;
		panel[0].SetActive(false);
	}
	
	public void T_Ing_Select(int c_select)
	{
		GameObject.Find ("click_S").GetComponent<AudioSource>().Play();
		
		GameObject.Find("hand").transform.position = new Vector2(1.692272f, 1.731486f);
		iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1.0f), "time", 0.5f,"easetype",iTween.EaseType.easeOutBack,
		                                                        "looptype",iTween.LoopType.loop,"delay",0.5f));
		
		GameManager.Instance.syrup_selection = c_select;
		GameManager.Instance.b_isSyrupSelected = true;
	}
	
	/// <summary>
	/// Stores the ring choice and shows its sprite, so click 3 shows "ring3". It then brings
	/// next_btn to the same spot used after placing a topping.
	/// </summary>
	public void Selection_of_ring (int click)
	{
		
		GameObject.Find ("calling_Obj").GetComponent<AudioSource>().Play();
		
		GameManager.Instance.Ring_Selection = click;
		
		GameObject.Find ("ring").GetComponent<tk2dSprite>().SetSprite("ring" + click);
		
		GameObject.Find ("next_btn").transform.position = new Vector2 ( 3.824189f,1.56f);
		
	}
	
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			
			Application.LoadLevel(Application.loadedLevel-1);
			Destroy(GameObject.Find("apple-pie"));
		}
		
		
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		tapPosition= new Vector2(ray.origin.x , ray.origin.y);
		
		if (Input.GetMouseButtonDown(0))
		{
			// Only clicks whose ray origin falls inside x -1.95 to 1.99 and y -1.46 to 2.17 count,
			// so (0, 0) qualifies and (2.5, 0) does not.
			if(ray.origin.x > -1.95f && ray.origin.x < 1.99f)
			{
				if (ray.origin.y >  -1.46f && ray.origin.y < 2.17f)
				{
					
					print ("React Start");
					// A topping is placed only if the ray hits a collider within 100 units and a
					// topping is selected. A hit on a collider tagged Syrup places nothing.
					if (Physics.Raycast(ray,out hit,100.0f)&& GameManager.Instance.b_isSyrupSelected)
					{
						if(hit.collider.transform.tag == "Syrup")
						{
							print ("React 2");
							return;
						}
						
						GameObject.Find ("calling_Obj").GetComponent<AudioSource>().Play();
						
						GameObject.Find("hand").transform.position = new Vector2(6f, 7f);
						
						// The copy is made at tapPosition and parented to apple-pie; with
						// syrup_selection 3 it clones Srup_Item[2].
						GameObject syrupItem = (GameObject)Instantiate(Srup_Item[GameManager.Instance.syrup_selection-1],tapPosition,Quaternion.identity);
						syrupItem.transform.SetParent(GameObject.Find("apple-pie").transform);
						
						GameObject.Find ("next_btn").transform.position = new Vector2 ( 3.824189f,1.56f);
						
						// At least one topping is placed, so next() may load Scene7.
						b_isSyrupPlaced = true;
						
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Shows panel[0] and hides panel[1] at once, then after 0.5 s moves next_btn to x 6. Scene7
	/// loads only if b_isSyrupPlaced is true; otherwise the scene stays with panel[0] open.
	/// </summary>
	IEnumerator next()
	{
		panel[0].SetActive(true);
		panel[1].SetActive(false);
		
		GameObject.Find ("button_clickS").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find ("next_btn").transform.position = new Vector2 (6f,1.56f);
		
		if(b_isSyrupPlaced == true)
		{
			
			Application.LoadLevel("Scene7");
		}
		
	}
	//==================================== PAUSED FUN
	#region PAUSED BUTTON
	
	
	void Paused_Fun()
	{
			
		Debug.Log ("Paused Fun Activate");
			
		iTween.ScaleTo (GameObject.Find("P_Bg"), iTween.Hash ("scale", new Vector3(1f, 1f, 1f), "time", 0.5f,"easeType",iTween.EaseType.easeOutBack,"delay", 0.5f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
		// Both panels drop to y -500 while paused, and Resume_Fun returns them to -250.
		panel[0].transform.localPosition = new Vector2(0,-500);
		panel[1].transform.localPosition = new Vector2(0,-500);
		AdsHandler.Instance.ShowUnityAd ();
	}
		
	
	IEnumerator Resume_Fun()
	{
		Debug.Log ("Resume Fun Activate");
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3(0f, 0f, 0f), "time", 0.5f,"easeType",iTween.EaseType.easeInBack, "delay", 0f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
		// The 0.5 s wait matches the P_Bg shrink tween, so the panels return only after the pause
		// background has closed.
		yield return new WaitForSeconds(0.5f);	
		panel[0].transform.localPosition = new Vector2(0,-250);
		panel[1].transform.localPosition = new Vector2(0,-250);
	}
		
	
	//==================================== USER DEFINE 
	IEnumerator Home_Fun()
	{
		// Unlike Back_Fun and Restart_Fun, going home shows no ad here.
		Debug.Log ("Go to the Home Screen (MainMenu)");
		yield return new WaitForSeconds(1f);
		Destroy(GameObject.Find("apple-pie"));
		Application.LoadLevel("Main_Menu");
	}
	IEnumerator Back_Fun()
	{
		Debug.Log ("Go to the Previous Page ");
		AdsHandler.Instance.ShowChartbost ();
		yield return new WaitForSeconds(1f);
		Destroy(GameObject.Find("apple-pie"));
		Application.LoadLevel(Application.loadedLevel -1);
	}
	IEnumerator Restart_Fun()
	{
		
		AdsHandler.Instance.ShowChartbost ();
		Debug.Log ("Reload the Current Scene ");
		yield return new WaitForSeconds (1f);
		Destroy(GameObject.Find("apple-pie"));
		Application.LoadLevel(Application.loadedLevel);
		
		
		
	}
	#endregion
	
}
