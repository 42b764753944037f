/*
 * Runs the oven step of the pie scene. The player turns the switch on, a 9 second countdown shows
 * on M_text, and when it runs out the oven stops and the baked pie for the main menu choice
 * appears on the plate. Pulsing hand sprites, placed and scaled with iTween, mark the next object
 * to touch. The oven and switch buttons drive the flow: their ActionUp names are swapped between
 * Opening_oven, closing_oven, Oven_on and Oven_off, while timer and game_time are shared between
 * those coroutines and Update.
 */
using UnityEngine;
using System.Collections;

public class Scene5Script : MonoBehaviour
{
	public tk2dTextMesh M_text;
	/// <summary>
	/// Seconds left to bake. It is set to 9 in Start and reduced in Update only while game_time is
	/// true, and Opening_oven treats a negative value as a finished bake.
	/// </summary>
	private float timer;
	/// <summary>
	/// True while the oven runs. Oven_on sets it, and Oven_off or the end of the countdown clears
	/// it, which freezes timer at its current value.
	/// </summary>
	private bool game_time=false;
	
	void Start()
	{    
		Debug.Log("0");
		// The sprite name is built from the stored choice, so a crust_selection of 2 gives
		// "crust2".
		GameObject.Find("crust").GetComponent<tk2dSprite>().SetSprite("crust" + GameManager.Instance.crust_selection);
		iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", -1.590822f, "y", -1.590822f, "easetype", iTween.EaseType.easeInOutBounce));

		GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
		timer = 9;
	
		
		game_time = false;

		StartCoroutine("Hand_Calling");
		Debug.Log("1");
		GameObject.Find("off").GetComponent<tk2dButton>().enabled = false;
		
	}
	#region COROUTINE

/// <summary>
/// Waits 2 seconds, then moves hand_1 into view and makes it pulse in a loop toward 0.9 scale as
/// the first hint.
/// </summary>
IEnumerator Hand_Calling()
{
	yield return new WaitForSeconds(2f);
	GameObject.Find("hand_1").transform.position = new Vector2(3.175406f, 1.77199f);
	iTween.ScaleTo (GameObject.Find ("hand_1"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1.0f), "time", 0.5f,"easetype",iTween.EaseType.easeOutBack,
	                                                        "looptype",iTween.LoopType.loop,"delay",0.5f));
}
#endregion
	
	

	void Update()
	{
		// The countdown advances only while game_time is true, so pausing through Oven_off keeps
		// timer and a later Oven_on resumes from that value.
		if (game_time) 
		{
			GameObject.Find("oven").GetComponent<tk2dSpriteAnimator>().Play();
			if(timer > 0)
			{
				timer -= Time.deltaTime;
				Display();
				// While counting down, the oven button is routed to closing_oven; this is
				// reassigned every frame.
				GameObject.Find("oven").GetComponent<tk2dButton>().ActionUp = "closing_oven";
			}
			else if(timer < 0)
			{

				// This branch runs once after timer drops below zero, since it clears game_time.
				// For example, timer 0.01 minus a 0.02 s frame gives -0.01, and the next frame
				// lands here.
				GameObject.Find ("hand_5").transform.position = new Vector2(3.175406f, 1.77199f);
				iTween.ScaleTo (GameObject.Find ("hand_5"), iTween.Hash ("scale", new Vector3(0.9f, 0.9f, 1.0f), "time", 0.5f,"easetype",iTween.EaseType.easeOutBack,
				                                                         "looptype",iTween.LoopType.loop,"delay",0.5f));
				GameObject.Find ("off").GetComponent<tk2dButton>().enabled = false;
				game_time = false;
				GameObject.Find("oven").GetComponent<tk2dSpriteAnimator>().Stop();
				// Routing the oven button to Opening_oven lets the finished pie be taken out, and
				// Oven_off re-enables that button after its 0.4 s delay.
				GameObject.Find("oven").GetComponent<tk2dButton>().ActionUp = "Opening_oven";
				StartCoroutine("Oven_off");


			}
		}
		
	}
	
	void Display()
	{
		// Prefixes the rounded-up seconds with two zeros, so timer 8.3 shows "009". Display runs
		// only while timer is above zero, so the number is 1 to 9.
		M_text.text = "00"+Mathf.CeilToInt(timer);
	}
	
	#region COROUTINE
	/// <summary>
	/// Plays the door sound, then after 0.4 s opens the oven, swaps the hint to hand_2 on a looping
	/// path, and adds Drag4 to the plate. The oven button is then routed to closing_oven and
	/// disabled.
	/// </summary>
	IEnumerator Opening_oven()
	{
		GameObject.Find("ovenopen_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("oven").GetComponent<tk2dSprite>().SetSprite("oven-open");
		GameObject.Find("hand_1").GetComponent<tk2dSprite>().SetSprite ("Empty_Obj");
		GameObject.Find("hand_2").transform.position = new Vector2(-0.7113f,-1.3438f);
		iTween.MoveTo(GameObject.Find("hand_2"),iTween.Hash("x", 3.692694f,"y", 0.6952755f, "looptype",iTween.LoopType.loop,"speed",3.0f));
		iTween.ScaleTo (GameObject.Find ("hand_2"),iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1.0f), "time", 0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",0.5f));
		GameObject.Find("plate").AddComponent<Drag4>();
		GameObject.Find("oven").GetComponent<tk2dButton>().ActionUp = "closing_oven";
		GameObject.Find("oven").GetComponent<tk2dButton>().enabled = false;
		
		// A negative timer means the bake has finished, so plate_crust shows the pie for main menu
		// choices 1 to 5; any other value leaves that sprite unchanged before Place_on_surface
		// starts.
		if(timer < 0)
		{
			GameObject.Find ("hand_5").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find ("plate").GetComponent<tk2dSprite>().SetSprite("plate");
			switch(GameManager.Instance.Selection_Of_MainMenu)
			{
				
			case 1:
				GameObject.Find("plate_crust").GetComponent<tk2dSprite>().SetSprite("4-apple-pie");
				break;
				
			case 2:
				GameObject.Find("plate_crust").GetComponent<tk2dSprite>().SetSprite("5-blueberry");
				break;
				
			case 3:
				GameObject.Find("plate_crust").GetComponent<tk2dSprite>().SetSprite("2-charry-pie");
				break;
				
			case 4:
				GameObject.Find("plate_crust").GetComponent<tk2dSprite>().SetSprite("1-mango-pie");
				break;
				
			case 5:
				GameObject.Find("plate_crust").GetComponent<tk2dSprite>().SetSprite("3-strawberry-pie");
				break;
				
								
			}
			
			StartCoroutine(Place_on_surface());
		}
		Oven_off();
	}
	
	/// <summary>
	/// After 0.5 s, puts the plate at a fixed spot and size, rotates it back to zero and brings the
	/// next button in after a further 1 s. It then removes the Drag4 component that Opening_oven
	/// added.
	/// </summary>
	IEnumerator Place_on_surface()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("plate").transform.position = new Vector2(-2.140894f,-1.480618f);
		GameObject.Find ("plate").transform.localScale = new Vector3(0.621057f,0.621057f,0.621057f);
		iTween.RotateTo(GameObject.Find ("plate"), iTween.Hash ("x", 0f, "y", 0f, "z",0f));
		GameObject.Find ("calling_Obj").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find ("next"), iTween.Hash("x", 4.111994f,"y", -2.21805f, "delay",1f, "easetype",iTween.EaseType.easeInOutElastic));
		Destroy(GameObject.Find("plate").GetComponent<Drag4>());
		
	}
	
	/// <summary>
	/// Closes the door after the same 0.4 s sound delay, hides hand_3 and shows hand_4, which
	/// Oven_on later hides. The oven button returns to Opening_oven only when oven_is is false, and
	/// it is disabled either way.
	/// </summary>
	IEnumerator closing_oven()
	{
		GameObject.Find("ovenopen_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.4f);
		GameObject.Find ("hand_3").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
		GameObject.Find("oven").GetComponent<tk2dSprite>().SetSprite("oven-close1");
		if(!GameManager.Instance.oven_is)
		{
			GameObject.Find("oven").GetComponent<tk2dButton>().ActionUp = "Opening_oven";
		}
		GameObject.Find("oven").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("hand_4").transform.position = new Vector2(1.074849f, 1.548050f);
		iTween.ScaleTo (GameObject.Find ("hand_4"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1.0f), "time", 0.5f,"easetype",iTween.EaseType.easeOutBack,
		                                                         "looptype",iTween.LoopType.loop,"delay",0.5f));
		
		
		// When Is_Open is set, hand_5 moves away and plate, plate_crust, crust and P_2 through
		// P_12 (eleven objects) are blanked. Each of those names must exist, since a failed Find
		// makes GetComponent throw.
		if (GameManager.Instance.Is_Open) 
		{
			GameObject.Find ("hand_5").transform.position = new Vector2(-5.7f, -0.3f);
			GameObject.Find ("plate").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find ("plate_crust").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find ("crust").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			for(int c = 2; c <= 12; c++)
			{
				GameObject.Find ("P_"+c).GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			}
				
		}
		
		
		
	}
	
	/// <summary>
	/// Puts hand_3 at the same spot hand_4 uses and makes it pulse; closing_oven hides it again.
	/// </summary>
	void hand_calling()
	{
		
		GameObject.Find ("hand_3").transform.position = new Vector2(1.074849f, 1.548050f);
		iTween.ScaleTo (GameObject.Find ("hand_3"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1.0f), "time", 0.5f,"easetype",iTween.EaseType.easeOutBack,
		                                                        "looptype",iTween.LoopType.loop,"delay",0.5f));
	}
	
	/// <summary>
	/// Plays the click, then after 0.5 s starts the oven sound, hides hand_4 and shows the switch
	/// as on. Setting game_time lets Update resume the countdown, and the switch now leads to
	/// Oven_off.
	/// </summary>
	IEnumerator Oven_on()
	{
		GameObject.Find ("click_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("Oven_S").GetComponent<AudioSource>().Play();
		GameObject.Find ("hand_4").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
		GameObject.Find ("off").GetComponent<tk2dSprite>().SetSprite("on");
		game_time = true;
		GameObject.Find("off").GetComponent<tk2dButton>().ActionUp = "Oven_off";
	}
	
	/// <summary>
	/// game_time is cleared before the delay so the countdown stops at once. After 0.4 s the sound
	/// and animation stop, the switch leads back to Oven_on, and the oven button is enabled.
	/// </summary>
	IEnumerator Oven_off()
	{
		game_time = false;
		GameObject.Find ("click_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.4f);
		GameObject.Find ("Oven_S").GetComponent<AudioSource>().Stop();
		GameObject.Find ("off").GetComponent<tk2dSprite>().SetSprite("off");
		GameObject.Find("off").GetComponent<tk2dButton>().ActionUp = "Oven_on";
		GameObject.Find("oven").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("oven").GetComponent<tk2dButton>().enabled = true;
	}
	
	
	/// <summary>
	/// Plays the click, waits 0.5 s, loads Scene6 and then asks AdsHandler for an interstitial.
	/// </summary>
	IEnumerator next_Btn()
	{
		GameObject.Find("button_clickS").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		print("Next button");
		Application.LoadLevel("Scene6");
		AdsHandler.Instance.ShowIntestitial ();
	}
	#endregion
	
	//==================================== PAUSED FUN
	#region PAUSED BUTTON
	
	IEnumerator Home_Fun()
	{
		Debug.Log("Go to the Home Screen (MainMenu)");
		AdsHandler.Instance.ShowChartbost ();
		yield return new WaitForSeconds(1f);
		Destroy(GameObject.Find("apple-pie"));
		Application.LoadLevel("Main_Menu");
	}
	IEnumerator Back_Fun()
	{
		Debug.Log("Go to the Previous Page ");
		AdsHandler.Instance.ShowChartbost ();
		yield return new WaitForSeconds(1f);
		Destroy(GameObject.Find("apple-pie"));
		// Loads the scene whose build index is one below the current one.
		Application.LoadLevel(Application.loadedLevel -1);
	}
	IEnumerator Restart_Fun()
	{
		AdsHandler.Instance.ShowChartbost ();
		Debug.Log("Reload the Current Scene ");
		yield return new WaitForSeconds (1f);
		Application.LoadLevel(Application.loadedLevel);
		
		
		
	}
	
	#endregion
}
