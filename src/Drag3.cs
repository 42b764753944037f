/*
 * Drags bowls and food pieces with the same grab offset and events as Drag1, recording the press
 * position in GameManager.Position so that a release outside any target sends the object back
 * there. Each of five named bowls plays a click sound while dragged, if the sound is idle, and
 * blanks the hint hand. When a bowl enters the bowl area, it is snapped to (-1, 0.5), shrunk, its
 * rotation is started in Scene4, and this component is removed. Every dragged object, bowls
 * included, is then tested against a food area: inside it a call sound plays, and pieces P_2 to
 * P_12 are parented to the plate at fixed spots, counted in GameManager.count and made
 * undraggable.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag3 : MonoBehaviour
{
    /// <summary>
    /// offset is set on each press and read on every drag frame; screenPoint is only read for its
    /// z.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Each event is invoked only if it has subscribers. The move event fires before any snap
    /// logic, so subscribers see the raw dragged position.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;


        // for moving with respect to the mouse position
        private void OnMouseDown()
        {
            // As in Drag1, the offset is the object position minus the cursor's world point at
            // press.
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            Cursor.visible = false;
            if (ActionDownEvent != null) ActionDownEvent.Invoke();
            // This is saved at press, before the object moves, because OnMouseUp reads it back to
            // return the object.
            GameManager.Instance.Position = gameObject.transform.position;
        }

        private void OnMouseDrag()
        {
            Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
            // The new position is applied before the name checks, so every area test below sees
            // where the cursor has just put the object.
            transform.position = cursorPosition;
            if (ActionMoveEvent != null) ActionMoveEvent.Invoke();
            // The five bowl blocks differ only in name and in the Scene4 method they call. Each
            // tests its own name, so at most one of them runs per frame.
            if(gameObject.transform.name == "apple_bowl")
            {
                 // The hiding of the hint hand runs on every drag frame of this bowl, not only when
                 // it enters the area; the click sound is not restarted while it plays.
                 if (GameObject.Find("Click_S").GetComponent<AudioSource>().isPlaying == false) {
                     GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
                 }
                GameObject.Find("Hand_1").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
                // The bowl area is strictly -3.77 < x < 0.01 and -2.01 < y < 1.41, shared by all
                // five bowls; a bowl dragged to (-2, 0) passes and is snapped to (-1, 0.5).
                if (gameObject.transform.position.x>-3.77f)
                {
                    if(gameObject.transform.position.x<0.01f)

                        if (gameObject.transform.position.y >-2.01f)

                            if (gameObject.transform.position.y < 1.41f)
                            {
                                    Debug.Log("In rect");
                                    // The bowl is looked up by name rather than through
                                    // gameObject, so whichever object Find returns for that name
                                    // is the one moved.
                                    GameObject.Find("apple_bowl").transform.position=new Vector2(-1f,0.5f);
                                    // The scale tween targets 0.7 on x and y, keeps z at 1 and
                                    // eases out over half a second.
                                    iTween.ScaleTo(GameObject.Find("apple_bowl"), iTween.Hash("scale", new Vector3(0.7f, 0.7f, 1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
                                    GameObject.Find("Scene4").GetComponent<Scene4Script>().AppleBowl_Rotation();
                                    // Destroying the component stops later drag frames and skips
                                    // OnMouseUp for this drag, so the bowl is not sent back and
                                    // the snap runs once. The destroy waits until the end of the
                                    // frame, so the food check below still runs on this frame.
                                    Destroy(gameObject.GetComponent<Drag3>());
                            }

                }
            }
            // Same steps as apple_bowl with the same area and snap point; only the Scene4 method
            // differs, here MangoBowl_Rotation.
            if(gameObject.transform.name == "mango_bowl")
            {
                 if (GameObject.Find("Click_S").GetComponent<AudioSource>().isPlaying == false) {
                     GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
                 }
                GameObject.Find("Hand_1").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
                if (gameObject.transform.position.x>-3.77f)
                {
                    if(gameObject.transform.position.x<0.01f)

                        if (gameObject.transform.position.y >-2.01f)

                            if (gameObject.transform.position.y < 1.41f)
                            {
                                    Debug.Log("In rect");
                                    GameObject.Find("mango_bowl").transform.position=new Vector2(-1f,0.5f);
                                    iTween.ScaleTo(GameObject.Find("mango_bowl"), iTween.Hash("scale", new Vector3(0.7f, 0.7f, 1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
                                    GameObject.Find("Scene4").GetComponent<Scene4Script>().MangoBowl_Rotation();
                                    Destroy(gameObject.GetComponent<Drag3>());
                            }

                }
            }
            // Strawberry variant of the bowl block, calling StrawberryBowl_Rotation.
            if(gameObject.transform.name == "strawberry_bowl")
            {
                 if (GameObject.Find("Click_S").GetComponent<AudioSource>().isPlaying == false) {
                     GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
                 }
                GameObject.Find("Hand_1").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
                if (gameObject.transform.position.x>-3.77f)
                {
                    if(gameObject.transform.position.x<0.01f)

                        if (gameObject.transform.position.y >-2.01f)

                            if (gameObject.transform.position.y < 1.41f)
                            {
                                    Debug.Log("In rect");
                                    GameObject.Find("strawberry_bowl").transform.position=new Vector2(-1f,0.5f);
                                    iTween.ScaleTo(GameObject.Find("strawberry_bowl"), iTween.Hash("scale", new Vector3(0.7f, 0.7f, 1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
                                    GameObject.Find("Scene4").GetComponent<Scene4Script>().StrawberryBowl_Rotation();
                                    Destroy(gameObject.GetComponent<Drag3>());
                            }

                }
            }
            // Cherry pie variant, calling CherryBowl_Rotation.
            if(gameObject.transform.name == "cherrypie_bowl")
            {
                 if (GameObject.Find("Click_S").GetComponent<AudioSource>().isPlaying == false) {
                     GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
                 }
                GameObject.Find("Hand_1").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
                if (gameObject.transform.position.x>-3.77f)
                {
                    if(gameObject.transform.position.x<0.01f)

                        if (gameObject.transform.position.y >-2.01f)

                            if (gameObject.transform.position.y < 1.41f)
                            {
                                    Debug.Log("In rect");
                                    GameObject.Find("cherrypie_bowl").transform.position=new Vector2(-1f,0.5f);
                                    iTween.ScaleTo(GameObject.Find("cherrypie_bowl"), iTween.Hash("scale", new Vector3(0.7f, 0.7f, 1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
                                    GameObject.Find("Scene4").GetComponent<Scene4Script>().CherryBowl_Rotation();
                                    Destroy(gameObject.GetComponent<Drag3>());
                            }

                }
            }
            // Blueberry variant, calling BlueberryBowl_Rotation.
            if(gameObject.transform.name == "blueberry_bowl")
            {
                 if (GameObject.Find("Click_S").GetComponent<AudioSource>().isPlaying == false) {
                     GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
                 }
                GameObject.Find("Hand_1").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
                if (gameObject.transform.position.x>-3.77f)
                {
                    if(gameObject.transform.position.x<0.01f)

                        if (gameObject.transform.position.y >-2.01f)

                            if (gameObject.transform.position.y < 1.41f)
                            {
                                    Debug.Log("In rect");
                                    GameObject.Find("blueberry_bowl").transform.position=new Vector2(-1f,0.5f);
                                    iTween.ScaleTo(GameObject.Find("blueberry_bowl"), iTween.Hash("scale", new Vector3(0.7f, 0.7f, 1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
                                    GameObject.Find("Scene4").GetComponent<Scene4Script>().BlueberryBowl_Rotation();
                                    Destroy(gameObject.GetComponent<Drag3>());
                            }

                }
            }
            
            
            
        //FOODS
            if (gameObject.transform.position.x>-4f)
            {
                // The food area is strictly -4 < x < -0.2 and -1.97 < y < 1.79, tested for every
                // Drag3 object with no name check. A bowl just snapped to (-1, 0.5) lands inside
                // it, so it also triggers the call sound on that frame.
                if(gameObject.transform.position.x<-0.2f)

                    if (gameObject.transform.position.y >-1.97f)

                        if (gameObject.transform.position.y < 1.79f)
                        {
                            // In Unity, Play restarts a source that is already playing, so this
                            // sound restarts on every drag frame spent inside the area. For names
                            // other than P_2 to P_12, the sound is the only effect.
                            GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
                           
                            if (gameObject.transform.name == "P_2")
                            {
                               
                                // Parenting to the plate comes before setting localPosition, so
                                // the fixed coordinates are read relative to the plate. Assigning
                                // transform.parent keeps the world position, which the next line
                                // then overrides.
                                GameObject.Find("P_2").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_2").transform.localPosition = new Vector2(-1.553699f,-0.05335961f);
                                // Only x and y are given and no time, so z is left as it is and
                                // iTween's default duration applies.
                                iTween.ScaleTo(GameObject.Find("P_2"), iTween.Hash("x", 1f,"y", 1f));
                                // count goes up once per placed piece because the component
                                // removal below stops further drag frames for it. With all eleven
                                // pieces placed, it ends 11 above its earlier value.
                                GameManager.Instance.count += 1;
                                // With the component gone, OnMouseUp does not run, so the piece
                                // stays on the plate instead of returning to GameManager.Position.
                                Destroy(gameObject.GetComponent<Drag3>());
                            }
                            if (gameObject.transform.name == "P_3")
                            {
                                GameObject.Find("P_3").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_3").transform.localPosition = new Vector2(-0.7725291f,-0.1038871f);
                                iTween.ScaleTo(GameObject.Find("P_3"), iTween.Hash("x", 1f,"y", 1f));
                                GameManager.Instance.count += 1;
                                Destroy(gameObject.GetComponent<Drag3>());
                            }
                            if (gameObject.transform.name == "P_4")
                            {
                                GameObject.Find("P_4").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_4").transform.localPosition = new Vector2(-0.03993917f,-0.0347252f);
                                iTween.ScaleTo(GameObject.Find("P_4"), iTween.Hash("x", 1f,"y", 1f));
                                GameManager.Instance.count += 1;
                                Destroy(gameObject.GetComponent<Drag3>());
                            }
                            if (gameObject.transform.name == "P_5")
                            {
                                GameObject.Find("P_5").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_5").transform.localPosition = new Vector2(0.7439768f,-0.05055742f);
                                iTween.ScaleTo(GameObject.Find("P_5"), iTween.Hash("x", 1f,"y", 1f));
                                GameManager.Instance.count += 1;
                                Destroy(gameObject.GetComponent<Drag3>());
                            }
                            if (gameObject.transform.name == "P_6")
                            {
                                GameObject.Find("P_6").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_6").transform.localPosition = new Vector2(1.584277f,-0.08395202f);
                                iTween.ScaleTo(GameObject.Find("P_6"), iTween.Hash("x", 1f,"y", 1f));
                                GameManager.Instance.count += 1;
                                Destroy(gameObject.GetComponent<Drag3>());
                               
                            }
                            if (gameObject.transform.name == "P_7")
                            {
                                GameObject.Find("P_7").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_7").transform.localPosition = new Vector2(0.02292371f, 0.4960879f);
                                iTween.ScaleTo(GameObject.Find("P_7"), iTween.Hash("x", 1f, "y", 1f));
                                GameManager.Instance.count++;
                                // P_7 is the only piece that also destroys Hand_2; its count++ has
                                // the same effect as += 1 in the other branches.
                                Destroy(GameObject.Find("Hand_2"));
                                Destroy(gameObject.GetComponent<Drag3>());
                                
                            }
                            if (gameObject.transform.name == "P_8")
                            {
                                GameObject.Find("P_8").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_8").transform.localPosition = new Vector2(0.09180295f, 1.07648f);
                                iTween.ScaleTo(GameObject.Find("P_8"), iTween.Hash("x", 1f,"y", 1f));
                                GameManager.Instance.count += 1;
                                Destroy(gameObject.GetComponent<Drag3>());
                            }
                            if (gameObject.transform.name == "P_9")
                            {
                                GameObject.Find("P_9").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_9").transform.localPosition = new Vector2(0.04171515f,-0.2452572f);
                                iTween.ScaleTo(GameObject.Find("P_9"), iTween.Hash("x", 1f,"y", 1f));
                                GameManager.Instance.count += 1;
                                Destroy(gameObject.GetComponent<Drag3>());
                            }
                            if (gameObject.transform.name == "P_10")
                            {
                                GameObject.Find("P_10").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_10").transform.localPosition = new Vector2(-0.03451204f,-1.706895f);
                                iTween.ScaleTo(GameObject.Find("P_10"), iTween.Hash("x", 1f,"y", 1f));
                                GameManager.Instance.count += 1;
                                Destroy(gameObject.GetComponent<Drag3>());
                            }
                            if (gameObject.transform.name == "P_11")
                            {
                                GameObject.Find("P_11").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_11").transform.localPosition = new Vector2(0.03508091f,-1.028075f);
                                iTween.ScaleTo(GameObject.Find("P_11"), iTween.Hash("x", 1f,"y", 1f));
                                GameManager.Instance.count += 1;
                                Destroy(gameObject.GetComponent<Drag3>());
                            }
                              // P_12 sits highest on the plate at local y 1.642465, above P_8 at
                              // 1.07648 and P_7 at 0.4960879.
                              if (gameObject.transform.name == "P_12")
                            {
                                GameObject.Find("P_12").transform.parent=GameObject.Find("plate").transform;
                                GameObject.Find("P_12").transform.localPosition = new Vector2(0.1095958f,1.642465f);
                                iTween.ScaleTo(GameObject.Find("P_12"), iTween.Hash("x", 1f,"y", 1f));
                                GameManager.Instance.count += 1;
                                Destroy(gameObject.GetComponent<Drag3>());
                            }
                        }                
            }
            
        }
        

        private void OnMouseUp()

        {
            Cursor.visible = true;
            if (ActionUpEvent != null) ActionUpEvent.Invoke();
            // Any drag that ends without a snap sends the object back to the position saved at
            // press. GameManager is shared, so this reads whatever the most recent Drag2 or Drag3
            // press stored.
            gameObject.transform.position = GameManager.Instance.Position;
        }

        // A drop removes this component before the release, so the cursor comes back here.
        private void OnDestroy()
        {
            Cursor.visible = true;
        }
    
    
}
