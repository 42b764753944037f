/*
 * Shows the finished drink chosen in GameManager.drink_selection and handles the scene's pause,
 * navigation, background picker and snapshot buttons. Pause scales P_Bg in, swaps which of two
 * buttons is enabled and moves panel[0] down. Resume reverses this and moves the panel back once
 * the 0.5 second shrink ends. The home, back and restart coroutines wait a second, destroy the
 * object named apple-pie, then load a scene.
 */
using UnityEngine;
using System.Collections;

public class Scene10Script : MonoBehaviour {

	public GameObject[] panel ;

	// Use this for initialization
	void Start () {

		// Selections up to 10 use the plain glass sprite with juice sprite d<n>. Higher ones use
		// glass sprite d<n> at a smaller scale with juice d<n>-1, so 12 gives glass d12 and juice
		// d12-1.
		if (GameManager.Instance.drink_selection <= 10) {
			GameObject.Find("d1_glass").transform.localScale = new Vector2 (1f,1f);
			GameObject.Find ("d1_glass").GetComponent<tk2dSprite> ().SetSprite ("glass");
			GameObject.Find ("d1_juice").GetComponent<tk2dSprite>().SetSprite ("d" + GameManager.Instance.drink_selection);
				}
		
		if (GameManager.Instance.drink_selection > 10) {
			GameObject.Find ("d1_glass").transform.localScale = new Vector2 (.9f,.7f);
			GameObject.Find ("d1_glass").GetComponent<tk2dSprite> ().SetSprite ("d" + GameManager.Instance.drink_selection);
			GameObject.Find ("d1_juice").GetComponent<tk2dSprite>().SetSprite ("d" + GameManager.Instance.drink_selection + "-1");
				}
	}

	// Update is called once per frame
	void Update () {
	
	}


	void Paused_Fun()
	{
		Debug.Log ("Paused Fun Activate");
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), 
		                                                       "time", .5f,
		                 									   "easeType", iTween.EaseType.easeOutBack,
		                 									   "delay", .5f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = true;
		// panel must have at least one element assigned in the Inspector. Resume puts this panel
		// back at -250.
		panel [0].transform.localPosition = new Vector2 (0,-500f);
		AdsHandler.Instance.ShowUnityAd();
	
	}

	IEnumerator Resume_Fun()
	{
		Debug.Log ("Resume Fun Activate");
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), 
		                                                       "time", .5f,
		                                                       "easeType", iTween.EaseType.easeInBack,
		                                                       "delay", .0f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (.5f);
		panel [0].transform.localPosition = new Vector2 (0,-250f);
	}

	IEnumerator Home_Fun()
	{
		Debug.Log ("Go to the Home Screen (MainMenu)");
		yield return new WaitForSeconds (1f);
		GameObject.Destroy (GameObject.Find ("apple-pie"));
		Application.LoadLevel ("Main_Menu");

	}


	IEnumerator Back_Fun()
	{
		Debug.Log ("Go to the Previous Page ");
		AdsHandler.Instance.ShowChartbost();
		yield return new WaitForSeconds (1f);
		GameObject.Destroy (GameObject.Find ("apple-pie"));
		// Loads the scene just before the current one in build order.
		Application.LoadLevel (Application.loadedLevel - 1);

	}

	IEnumerator Restart_Fun()
	{
		AdsHandler.Instance.ShowChartbost();
		Debug.Log ("Reload the Current Scene ");
		yield return new WaitForSeconds (1f);
		GameObject.Destroy (GameObject.Find ("apple-pie"));
		Application.LoadLevel (Application.loadedLevel);

	}

	/// <summary>
	/// click is both the stored background choice and the sprite suffix, so 3 selects sprite bg3.
	/// The call also moves next_btn to a fixed position.
	/// </summary>
	public void Background_change(int click)
	{
		GameObject.Find ("calling_Obj").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.bg_selection = click;
		GameObject.Find ("bg").GetComponent<tk2dSprite> ().SetSprite ("bg"+click);
		GameObject.Find ("next_btn").transform.position = new Vector2 (4.077468f,1.56f);
	}

	IEnumerator next()
	{
		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (.5f);
		Application.LoadLevel ("Scene9");
	}

	IEnumerator snap_shot()
	{
		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (.5f);
		print ("Snap_shot");
	}
}
