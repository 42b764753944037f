/*
 * Makes an object follow the mouse while it is held, keeping the grab point under the cursor,
 * hiding the cursor meanwhile and raising down, move and up events for any subscribers. For the
 * object named Cutter_top, each drag frame also parks and pulses a hint hand. Once the cutter
 * enters a target rectangle, it is snapped into place, the hint passes to a second hand, the
 * Scene3 script is told, and this component removes itself so dragging stops.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

 


    // for moving with respect to the mouse position
    private void OnMouseDown()
    {
        // The offset is the gap between the object and the cursor's world point at press, and
        // adding it back while dragging stops a jump. For example, object x 1 and cursor x 0.4
        // give 0.6, so cursor x 2 later puts the object at 2.6.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        if (ActionDownEvent != null) ActionDownEvent.Invoke();
    }

    private void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        transform.position = cursorPosition;
        if (ActionMoveEvent != null) ActionMoveEvent.Invoke();
        if(gameObject.transform.name == "Cutter_top")
        {
            // These hint steps run on every drag frame of the cutter, so Hand_1 is reset and a
            // looping scale tween is started again each frame.
            GameObject.Find("Hand_1").transform.position=new Vector2(-2.6838818f,-1.928713f);
            iTween.ScaleTo(GameObject.Find("Hand_1"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f,
                "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop,"delay",0.5f));
            // The target area is strictly -2.21 < x < 0 and -1.93 < y < 0; a cutter at (-1, -1)
            // passes all four checks.
            if (gameObject.transform.position.x>-2.21f)
            {
                if(gameObject.transform.position.x<0)
                    if (gameObject.transform.position.y > -1.93f)
                        if (gameObject.transform.position.y < 0)
                        {
                            iTween.MoveTo(GameObject.Find("Hand_1"), iTween.Hash("x",-15f, "time", 0.5f,
                                "easetype", iTween.EaseType.easeOutBack));
                            GameObject.Find("Cutter_top").transform.position=new Vector2(-2,-1.33f);
                            GameObject.Find("Hand_2").transform.position=new Vector2(0,-1.07f);
                            iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f),
                                "time", 0.5f,
                                "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop,
                                "delay", 0.5f));
                            
                            GameObject.Find("Scene3").GetComponent<Scene3Script>().Cutter_0_Fun();
                            // Removing the component ends its mouse callbacks, so this snap runs
                            // once and the cutter stays where it was placed.
                            Destroy(GameObject.Find("Cutter_top").GetComponent<Drag1>());
                        }                
            }
        }
        
    }

    private void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null) ActionUpEvent.Invoke();
    }

    // The cutter's drop removes this component before the release, so the cursor comes back here.
    private void OnDestroy()
    {
        Cursor.visible = true;
    }

   
    
}
