/*
 * Turns press and release messages from the buttons into rotation and scaling of Syrup_1 each
 * frame, and destroys its own object on the close message.
 */
using UnityEngine;

public class FrameScript : MonoBehaviour {

	private bool b_isRotation;
	private float f_isRotation;
	private bool b_isScaleUp;
	private bool b_isScaleDown;
	private float f_isScaling;

	// Use this for initialization
	void Start () {
		f_isRotation = 0f;
		f_isScaling = 1f;
	}

	void XBttn_Fun () {
		Destroy (gameObject);
	}

	void RtBttn_Fun_Down(){
		b_isRotation = true;
	}

	void RtBttn_Fun_Up(){
		b_isRotation = false;
	}

	void ScBttn_Fun_Down(){
		b_isScaleUp = true;
	}

	void ScBttn_Fun_Up(){
		b_isScaleUp = false;
	}

	void ScDwnFun_Down(){
		b_isScaleDown = true;
	}

	void ScUpFun_Up(){
		b_isScaleDown = false;
	}

	// Update is called once per frame
	void Update () {
	
		if (b_isRotation == true)
		{
			// The object turns half a degree per frame while the button is held, so the speed
			// depends on frame rate: 60 fps gives 30 degrees a second.
			f_isRotation = f_isRotation + 0.5f;
			GameObject.Find("Syrup_1").transform.localRotation = Quaternion.Euler (0,0,f_isRotation);

		}
		else
		{
			b_isRotation = false;
		}

		if (b_isScaleUp == true)
		{
			f_isScaling = f_isScaling + 0.005f;
			// Only the applied scale is limited to 0.5–2; the counter keeps moving. Holding past 2
			// means shrinking shows no change until the counter falls back under 2.
			if(f_isScaling <= 2f)
			{
			GameObject.Find("Syrup_1").transform.localScale = new Vector3 (f_isScaling,f_isScaling,1);
			}
		}
		else
		{
			b_isScaleUp = false;
		}

		if (b_isScaleDown == true)
		{
			f_isScaling = f_isScaling - 0.005f;
			if(f_isScaling >= 0.5f)
			{
			GameObject.Find("Syrup_1").transform.localScale = new Vector3 (f_isScaling,f_isScaling,1);
			}
		}
		else
		{
			b_isScaleDown = false;
		}

	}
}
