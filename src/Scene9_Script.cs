/*
 * Sets up the final serving scene from the selections kept in GameManager, and handles its buttons
 * and drinking. Start picks the glass, juice and background sprites, adds FinalScene and EatScript
 * at runtime, and starts the button pulse tweens. The MouseDown and MouseUp coroutines toggle the
 * scaling flag, which Update reads to shrink the juice on each frame. Each button coroutine plays
 * the click sound and waits 0.3 s before acting.
 */
using UnityEngine;
using System.Collections;

public class Scene9_Script : MonoBehaviour {

	private bool scaling;
	// Use this for initialization
	void Start () {
		// A selection of 10 or less uses the plain glass sprite at full scale with the juice
		// sprite "d"+n. A selection above 10 makes the glass itself "d"+n, squashed to (0.9, 0.7),
		// with the juice sprite "d"+n+"-1". Example: n = 12 gives glass d12 and juice d12-1.
		if(GameManager.Instance.drink_selection <= 10) {
			GameObject.Find("d1_glass").transform.localScale = new Vector2(1f,1f);
			GameObject.Find("d1_glass").GetComponent<tk2dSprite>().SetSprite("glass");
	       	GameObject.Find("d1_juice").GetComponent<tk2dSprite>().SetSprite("d"+GameManager.Instance.drink_selection);
		}
		 if(GameManager.Instance.drink_selection > 10) {
			GameObject.Find("d1_glass").transform.localScale = new Vector2(0.9f,0.7f);
			GameObject.Find("d1_glass").GetComponent<tk2dSprite>().SetSprite("d"+GameManager.Instance.drink_selection);
	      	GameObject.Find("d1_juice").GetComponent<tk2dSprite>().SetSprite("d"+GameManager.Instance.drink_selection+"-1");
		}
		
		GameObject.Find("apple-pie").transform.position = new Vector2(2f,0f);
       	GameObject.Find("Scene9").AddComponent<FinalScene>();
		GameObject.Find("bg").AddComponent<EatScript>();
		iTween.ScaleTo (GameObject.Find("btn_home"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
		iTween.ScaleTo (GameObject.Find("btn_replay"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
		iTween.ScaleTo (GameObject.Find("btn_rateus"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
		GameObject.Find("bg").GetComponent<tk2dSprite>().SetSprite("bg"+GameManager.Instance.bg_selection);
	}
	
	// Update is called once per frame
	void Update () {
		// While scaling, the juice shrinks by 0.01 on each axis per frame and stops once either
		// axis reaches 0.1; from a scale of 1 that takes about 90 frames.
		if( scaling)
		{
			GameObject.Find("d1_juice").transform.localScale = new Vector2(GameObject.Find("d1_juice").transform.localScale.x - 0.01f,GameObject.Find("d1_juice").transform.localScale.y - 0.01f);
			
			if(GameObject.Find("d1_juice").transform.localScale.x <= 0.1 || GameObject.Find("d1_juice").transform.localScale.y <= 0.1)
			{
				scaling = false;
			}
		}
		else
		{
			scaling = false;
		}
	}
	
	IEnumerator home()
	{
		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play();
		
		// The wait lets the click sound be heard before the scene is replaced.
		yield return new WaitForSeconds (0.3f);
		Destroy (GameObject.Find ("apple-pie"));
		Application.LoadLevel("Main_Menu");
		
	}
	IEnumerator replay()
	{
		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play();
		
		yield return new WaitForSeconds (0.3f);
		Destroy (GameObject.Find ("apple-pie"));
		Application.LoadLevel("Scene1");
		AdsHandler.Instance.ShowChartbost();
		
	}
	IEnumerator eat_again()
	{
		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play();
		
		yield return new WaitForSeconds (0.3f);
		print ("eat again");
		Destroy (GameObject.Find ("apple-pie"));
		Application.LoadLevel("Scene9");
		
		
	}
	IEnumerator rate_us()
	{
		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play();
		
		yield return new WaitForSeconds (0.3f);
		print ("rate again");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.piegame");
		
	}
	
	
	
	
	IEnumerator MouseUp()
	{
		GameObject.Find("drinking_S").GetComponent<AudioSource>().Stop();
		
		
		// The flag changes only 0.1 s after the sound stops.
		yield return new WaitForSeconds(0.1f);
		
		scaling = false;
	}
	
	IEnumerator MouseDown()
	{
		GameObject.Find("drinking_S").GetComponent<AudioSource>().Play();
		
		// Shrinking starts only 0.1 s after the drinking sound begins.
		yield return new WaitForSeconds(0.1f);
		
		scaling = true;
	}
}
