/*
 * Lets the player drag this object with the mouse, hides the cursor while it is held, and raises
 * down, move and up events. It stores the press position in GameManager but never puts the object
 * back, so the object stays where it is dropped.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]

public class Drag5 : MonoBehaviour {

	private Vector3 screenPoint;
	private	Vector3 offset;
	
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	void OnMouseDown (){
		offset = gameObject.transform.position- Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		Cursor.visible = false;
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
		GameManager.Instance.Position = gameObject.transform.position;
	}
	
	void OnMouseDrag(){
		Vector3	curScreenPoint = new Vector3 (Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		transform.position = curPosition;	
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp(){
		Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}
}
