/*
 * Drags an object with the same grab offset and events as Drag1, and on press also stores its
 * position in the shared GameManager.Position, which this class only writes. For apple_in_bowl,
 * every drag frame spent inside a target rectangle calls Scene4's AppleBowl_Rotation. Nothing
 * removes the component, so that call repeats for as long as the bowl stays inside.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;


        // for moving with respect to the mouse position
        private void OnMouseDown()
        {
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            Cursor.visible = false;
            if (ActionDownEvent != null) ActionDownEvent.Invoke();
            GameManager.Instance.Position = gameObject.transform.position;
        }

        private void OnMouseDrag()
        {
            Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
            transform.position = cursorPosition;
            if (ActionMoveEvent != null) ActionMoveEvent.Invoke();
            if(gameObject.transform.name == "apple_in_bowl")
            {
                // The target area is strictly -3.91 < x < -0.9858735 and 0.9 < y < 1.05, a band
                // only 0.15 high; (-2, 1) is inside and (-2, 1.1) is not.
                if (gameObject.transform.position.x<-0.9858735f)
                {
                    if(gameObject.transform.position.x>-3.91f)

                        if (gameObject.transform.position.y <1.05f)

                            if (gameObject.transform.position.y > 0.9f)
                            {
                                    Debug.Log("In rect");
                                    GameObject.Find("Scene4").GetComponent<Scene4Script>().AppleBowl_Rotation();
                            }

                }
            }

        }

        private void OnMouseUp()
        {
            Cursor.visible = true;
            if (ActionUpEvent != null) ActionUpEvent.Invoke();
        }
    
    
}
