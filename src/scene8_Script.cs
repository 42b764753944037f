/*
 * Runs a drink-selection scene: Start places the apple-pie object, Selection_of_Drink records the
 * chosen number in GameManager and swaps the glass and juice sprites, and the coroutines handle
 * pause, resume and leaving the scene. Pause and resume toggle the same two tk2dButtons in
 * opposite directions and move panel[0] between two heights. Each scene-leaving routine waits
 * before loading, and the home, back and restart routines destroy apple-pie first.
 */
using UnityEngine;
using System.Collections;

public class scene8_Script : MonoBehaviour
{
	/// <summary>
	/// Only panel[0] is used, so the array needs at least one element assigned in the Inspector.
	/// </summary>
	public GameObject[] panel;

	void Start ()
	{
		GameObject.Find ("apple-pie").transform.position = new Vector2 (1.857848f, 0.5f);
	}




	public void Selection_of_Drink (int Click)
	{
		GameObject.Find ("calling_Obj").GetComponent<AudioSource> ().Play ();


		GameManager.Instance.drink_selection = Click;
		print ("Drink Selected : " + GameManager.Instance.drink_selection);
		

		// Drinks up to 10 share a plain "glass" sprite and show the drink in the juice sprite, so
		// Click 3 gives juice "d3"; above 10 the glass itself becomes "d"+Click and the juice
		// "d"+Click+"-1", so 12 gives "d12" and "d12-1" on a glass squashed to 0.9 by 0.7.
		if (Click <= 10) {
			GameObject.Find ("d1_glass").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("d1_glass").GetComponent<tk2dSprite> ().SetSprite ("glass");
			GameObject.Find ("d1_juice").GetComponent<tk2dSprite> ().SetSprite ("d" + Click);
		}
		if (Click > 10) {
			GameObject.Find ("d1_glass").transform.localScale = new Vector2 (0.9f, 0.7f);
			GameObject.Find ("d1_glass").GetComponent<tk2dSprite> ().SetSprite ("d" + Click);
			GameObject.Find ("d1_juice").GetComponent<tk2dSprite> ().SetSprite ("d" + Click + "-1");
		}
		


		
		// Moves the next button to a fixed spot once any drink is chosen.
		GameObject.Find ("next_btn").transform.position = new Vector2 (4.077468f, 1.56f);


	}


	// Update is called once per frame
	void Update ()
	{

	}



	private void Paused_Fun ()
	{
		Debug.Log ("Paused Fun Activate");
		// Grows P_Bg after a 0.5 s delay while panel[0] drops to y -500.
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = true;
		panel [0].transform.localPosition = new Vector2 (0, -500);

		AdsHandler.Instance.ShowUnityAd ();

	}
	
	private IEnumerator Resume_Fun ()
	{
		Debug.Log ("Resume Fun Activate");
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.0f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = false;
		
		// Waiting the tween's 0.5 s lets P_Bg finish shrinking before panel[0] returns to y -250.
		yield return new WaitForSeconds (0.5f);
		panel [0].transform.localPosition = new Vector2 (0, -250);
		
	}
	
	private IEnumerator Home_Fun ()
	{
		Debug.Log ("Go to the Home Screen (MainMenu)");
		yield return new WaitForSeconds (1f);
		Destroy(GameObject.Find("apple-pie"));
		Application.LoadLevel ("Main_Menu");
	}
	
	private IEnumerator Back_Fun ()
	{
		Debug.Log ("Go to the Previous Page ");
		AdsHandler.Instance.ShowChartbost ();
		yield return new WaitForSeconds (1f);
		Destroy(GameObject.Find("apple-pie"));
		// Loads the scene one build index before the current one.
		Application.LoadLevel (Application.loadedLevel - 1);
	}
	
	private IEnumerator Restart_Fun ()
	{
		AdsHandler.Instance.ShowChartbost ();
		Debug.Log ("Reload the Current Scene ");
		yield return new WaitForSeconds (1f);
		Destroy(GameObject.Find("apple-pie"));
		Application.LoadLevel (Application.loadedLevel);
	}


	private IEnumerator next ()
	{

		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("Scene10");
	}
}
