using UnityEngine;

/// <summary>
/// Added to "Scene9" by Scene9_Script. Once the pie is eaten, it offers eating again.
/// </summary>
public class FinalScene : MonoBehaviour {

	/// <summary>
	/// Called by EatScript when the last bite has eaten the pie; the button's eat_again loads the
	/// scene anew.
	/// </summary>
	public void Calling_EatAgain () {
		iTween.MoveTo (GameObject.Find ("btn_eatagain"), iTween.Hash ("x", 0f, "y", -2.2f, "easetype", iTween.EaseType.easeOutBack));
	}
}
