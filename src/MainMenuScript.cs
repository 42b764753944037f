/*
 * Runs the main menu. On start it shows an ad, makes sure the background music is playing, sends
 * three title pieces along named iTween paths, and after 1.8 seconds moves the play and more
 * buttons to their places. The button coroutines play a click, wait briefly, then load Scene1 or
 * open an external store page.
 */
using UnityEngine;
using System.Collections;

public class MainMenuScript : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {

		AdsHandler.Instance.ShowChartbost();		
		// Checking first keeps a track that is already playing from starting over.
		if (GameObject.Find ("bg1_cooking").GetComponent<AudioSource>().isPlaying == false) {
						GameObject.Find ("bg1_cooking").GetComponent<AudioSource>().Play ();
				}

		iTween.MoveTo(GameObject.Find ("chef-eye-open"),iTween.Hash("path", iTweenPath.GetPath("chef_path"),
				                                                     "speed",5f,
			                                                         "easetype",iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find ("name"),iTween.Hash("path", iTweenPath.GetPath("name_path"),
		                                                    "speed",5f,
		                                                    "easetype",iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find ("pie-bowl"),iTween.Hash("path", iTweenPath.GetPath("pie_bowl_path"),
		                                                    "speed",5f,
		                                                    "easetype",iTween.EaseType.easeInOutElastic));

		yield return new WaitForSeconds (1.8f);
		GameObject.Find("Play_Btn").transform.position = new Vector2(1.586791f,0.1323727f);
		GameObject.Find("More_Btn").transform.position = new Vector2(-3.621429f,-2.617522f);
	}

	void Callaing_PlayBtn(){
		GameObject.Find ("play").GetComponent<tk2dSprite> ().SetSprite ("play");
	}
	IEnumerator Play(){
		Debug.Log ("Play Button");
		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play ();
		// The short wait lets the click sound start before the scene is unloaded.
		yield return new WaitForSeconds (.1f);
		Application.LoadLevel ("Scene1");
	}
	
	IEnumerator MoreBtn(){
		GameObject.Find ("button_clickS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (.1f);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");

	}
}
