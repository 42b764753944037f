using UnityEngine;

/// <summary>
/// Added to the full-screen background "bg" by Scene9_Script, so a press anywhere takes a bite of
/// the pie. The fifth bite leaves no pie, and presses after that do nothing.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class EatScript : MonoBehaviour {

	private int bites;
	private Vector3 size;

	void OnMouseDown () {
		if (bites >= 5) {
			return;
		}
		if (bites == 0) {
			size = GameObject.Find ("apple-pie").transform.localScale;
		}
		bites++;
		GameObject.Find ("eating_S").GetComponent<AudioSource> ().Play ();
		if (bites < 5) {
			// Each bite takes a fifth of the size the pie had at the first bite.
			GameObject.Find ("apple-pie").transform.localScale = GameObject.Find ("apple-pie").transform.localScale - size / 5f;
		} else {
			// The toppings are children of the pie and go with it.
			Destroy (GameObject.Find ("apple-pie"));
			GameObject.Find ("Scene9").GetComponent<FinalScene> ().Calling_EatAgain ();
		}
	}
}
