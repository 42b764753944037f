/*
 * Lets the player drag this object with the mouse and raises down, move and up events; on release
 * it goes back to the position stored in GameManager at press. For the object named "plate",
 * entering a fixed area while dragging locks it at a set spot and scale, enables the oven and off
 * buttons, sets two GameManager flags, starts a looping pulse on hand_5 and removes this
 * component.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]

public class Drag4 : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	void OnMouseDown (){
		// The offset keeps the grab point under the cursor, so the object moves with the cursor
		// instead of jumping its center onto it.
		offset = gameObject.transform.position- Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		Cursor.visible = false;
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
		// OnMouseUp restores this value, so a drop that does not lock in snaps back here.
		GameManager.Instance.Position = gameObject.transform.position;

	}
	
	void OnMouseDrag(){
		Vector3	curScreenPoint = new Vector3 (Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		transform.position = curPosition;	
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
		if (gameObject.transform.name == "plate")
		{
			// The four checks form an open box: x between 1.61 and 4.46 and y between 0.34 and
			// 1.37. For example, x 3.0 and y 1.0 locks in, but x exactly 1.61 does not.
			if(gameObject.transform.position.x > 1.61f){
				if(gameObject.transform.position.x < 4.46f){
					if(gameObject.transform.position.y > 0.34f){
						if(gameObject.transform.position.y < 1.37f){
							GameObject.Find ("calling_Obj").GetComponent<AudioSource>().Play ();
							GameObject.Find("plate").transform.position = new Vector2(3.014091f,0.8098038f);
							GameObject.Find("plate").transform.localScale = new Vector2 (0.2f,0.15f);
							GameObject.Find("hand_2").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
							GameObject.Find("oven").GetComponent<tk2dButton>().enabled = true;
							GameObject.Find("off").GetComponent<tk2dButton>().enabled = true;
							GameManager.Instance.Is_Open = true;
							GameManager.Instance.oven_is = true;

							GameObject.Find ("hand_5").transform.position = new Vector2 (3.175406f,1.77199f);
							iTween.ScaleTo (GameObject.Find ("hand_5"), iTween.Hash ("scale",new Vector3 (.9f,.9f,1f),
		                                                                      "time",.5f,
																			  "easetype",iTween.EaseType.easeOutBack,
																			  "looptype",iTween.LoopType.loop,
						                                                      "delay",.5f));
							Destroy (gameObject.GetComponent<Drag4>());
						}
					}
				}
			}
		}
	}
	
	void OnMouseUp(){
		Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
		// Every release undoes the drag, because only the lock-in above leaves the object
		// somewhere new.
		gameObject.transform.position = GameManager.Instance.Position;
	}

	// The plate's lock-in removes this component before the release, so the cursor comes back here.
	void OnDestroy(){
		Cursor.visible = true;
	}
}
