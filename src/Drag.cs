/*
 * Lets the player drag the ingredient bowls and the mixer with the mouse, choosing each object's
 * sprite hints, drop handling and mixing progress by its scene name. On press it stores the grab
 * offset and saves the start position in GameManager.Instance.Position. Each drag frame moves the
 * object under the cursor and tests a drop rectangle, and release puts it back at the saved
 * position and restores its hints. A bowl dropped inside its zone snaps to a set point, calls the
 * matching rotation method on Scene2Script and removes its own Drag. The mixer instead fades five
 * ingredient layers while it is held inside its zone, and finishes the step when the flour layer
 * is fully transparent.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {

	
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing in this class assigns
	/// it, so that depth is 0.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// Vector from the cursor's world point to the object's position at press time. It is added
	/// back on each drag frame so the object keeps the spot it was grabbed by. Example: an object
	/// at (1, 2) with the cursor at (0.5, 2.5) gives an offset of (0.5, -0.5), and a later cursor
	/// point of (2, 0) puts the object at (2.5, -0.5).
	/// </summary>
	Vector3 offset;
	
	/// <summary>
	/// Hooks for other code, raised on press, on each drag frame and on release; each is invoked
	/// only when it has at least one subscriber.
	/// </summary>
	public event Action ActionDownEvent,ActionMoveEvent,ActionUpEvent;
	
	void OnMouseDown(){
	
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		// The cursor stays hidden for the whole drag.
		Cursor.visible = false;
		
		if(ActionDownEvent != null)
			ActionDownEvent();
		
		// Press feedback for each bowl: it shows the bowl's label and hand hint, and starts the
		// hint pulsing (scaling to 0.9 over 0.5 s, looping, after a 0.5 s delay). It also clears
		// the shared drag hand Hand_BB and sets the shadowed bowl sprite. Names not listed here,
		// such as the mixer, skip this chain.
		if(transform.name == "SS-Bowl-Flour"){
			
			GameObject.Find("Flour_text").GetComponent<tk2dSprite>().SetSprite("flour-text");
			GameObject.Find("hand_F").GetComponent<tk2dSprite>().SetSprite("hand1");
			iTween.ScaleTo (GameObject.Find("hand_F"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-Flour").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}else if(transform.name == "SS-Bowl-sugar"){
			
			GameObject.Find("sugar_text").GetComponent<tk2dSprite>().SetSprite("sugar-text");
			GameObject.Find("hand_S").GetComponent<tk2dSprite>().SetSprite("hand1");
			iTween.ScaleTo (GameObject.Find("hand_S"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-sugar").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}else if(transform.name == "SS-Bowl-cinnamon"){
			
			GameObject.Find("cinnamon-text").GetComponent<tk2dSprite>().SetSprite("cinnamon-text");
			GameObject.Find("hand_C").GetComponent<tk2dSprite>().SetSprite("hand1");
			iTween.ScaleTo (GameObject.Find("hand_C"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-cinnamon").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}else if(transform.name == "SS-Bowl-lemon"){
			
			GameObject.Find("lemon_text").GetComponent<tk2dSprite>().SetSprite("lemon-juice-text");
			GameObject.Find("hand_L").GetComponent<tk2dSprite>().SetSprite("hand1");
			iTween.ScaleTo (GameObject.Find("hand_L"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-lemon").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}else if(transform.name == "AS-Bowl-Apple"){
			 GameObject.Find("Apple_text").GetComponent<tk2dSprite>().SetSprite("apples-text");
			GameObject.Find("hand_A").GetComponent<tk2dSprite>().SetSprite("hand1");
			iTween.ScaleTo (GameObject.Find("hand_A"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("AS-Bowl-Apple").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
		
		 // This runs for every pressed object, so pressing a bowl also shows the full mixer
		 // sprite.
		 GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
		
		// The press position is kept in the shared GameManager singleton, not in this instance.
		// OnMouseUp reads it back, so the return point is that of the most recently pressed
		// object.
		GameManager.Instance.Position = gameObject.transform.position;
		
		
	}
	
	/// <summary>
	/// Runs on every frame that the button stays held after a press on this collider.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint)+offset;
		
		transform.position = currentPosition;
		
		if(ActionMoveEvent != null)
			ActionMoveEvent();
		
		
		
		// While a bowl moves, its label and hand hint are hidden, the shared Hand_BB hint pulses
		// instead, and the bowl loses its shadow. The same pattern repeats for each bowl below and
		// differs only in object names and snap point.
		if(transform.name == "SS-Bowl-Flour"){
			
			GameObject.Find("Flour_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("hand_F").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			iTween.ScaleTo (GameObject.Find("Hand_BB"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			GameObject.Find("SS-Bowl-Flour").GetComponent<tk2dSprite>().SetSprite("small-bowl-without-shadow");
			
			// Drop zone for every bowl: x strictly between -4.6 and -0.41 and y strictly between
			// -0.99 and 1.81, tested on the position after this frame's move. Example: a bowl at
			// (-2, 0.5) is inside, while one at (-0.4, 0.5) is not and keeps following the cursor.
			if(gameObject.transform.position.x > -4.6f && gameObject.transform.position.x < -0.41f){
				if(gameObject.transform.position.y > -0.99f && gameObject.transform.position.y < 1.81f){
						GameObject.Find("SS-Bowl-Flour").transform.position = new Vector2(-0.5416694f, 1.236559f);
					
					GameObject.Find("Scene2").GetComponent<Scene2Script>().Flour_Rotation();
					// Removing the component ends drag and release handling for this bowl, so the
					// snapped position is kept instead of being replaced by the press position.
					Destroy(gameObject.GetComponent<Drag>());
				}
			}
		
		
	}
		if(transform.name == "SS-Bowl-sugar"){
			
			GameObject.Find("sugar_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("hand_S").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			iTween.ScaleTo (GameObject.Find("Hand_BB"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			GameObject.Find("SS-Bowl-sugar").GetComponent<tk2dSprite>().SetSprite("small-bowl-without-shadow");
			
			if(gameObject.transform.position.x > -4.6f && gameObject.transform.position.x < -0.41f){
				if(gameObject.transform.position.y > -0.99f && gameObject.transform.position.y < 1.81f){
					// Sugar and apple snap to points of their own; flour, cinnamon and lemon all
					// snap to the same point.
					GameObject.Find("SS-Bowl-sugar").transform.position = new Vector2(-1.604818f, 0.9589719f);
				
					
					GameObject.Find("Scene2").GetComponent<Scene2Script>().Sugar_Rotation();
					Destroy(gameObject.GetComponent<Drag>());
				}
			}
		}
		
		
		if(transform.name == "SS-Bowl-cinnamon"){
			
			GameObject.Find("cinnamon-text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("hand_C").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			iTween.ScaleTo (GameObject.Find("Hand_BB"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			GameObject.Find("SS-Bowl-cinnamon").GetComponent<tk2dSprite>().SetSprite("small-bowl-without-shadow");
			
			if(gameObject.transform.position.x > -4.6f && gameObject.transform.position.x < -0.41f){
				if(gameObject.transform.position.y > -0.99f && gameObject.transform.position.y < 1.81f){
					GameObject.Find("SS-Bowl-cinnamon").transform.position = new Vector2(-0.5416694f, 1.236559f);
					GameObject.Find("Scene2").GetComponent<Scene2Script>().Cinnamon_Rotation();
					Destroy(gameObject.GetComponent<Drag>());
				}
			}
			
		}
		
		
			if(transform.name == "SS-Bowl-lemon"){
			
			GameObject.Find("SS-Bowl-lemon").GetComponent<tk2dSprite>().SetSprite("small-bowl-without-shadow");
			GameObject.Find("lemon_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("hand_L").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			iTween.ScaleTo (GameObject.Find("Hand_BB"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			if(gameObject.transform.position.x > -4.6f && gameObject.transform.position.x < -0.41f){
				if(gameObject.transform.position.y > -0.99f && gameObject.transform.position.y < 1.81f){
					GameObject.Find("SS-Bowl-lemon").transform.position = new Vector2(-0.5416694f, 1.236559f);
					GameObject.Find("Scene2").GetComponent<Scene2Script>().Lemon_Rotation();
					Destroy(gameObject.GetComponent<Drag>());
				}
			}
		}
		
		
			if(transform.name == "AS-Bowl-Apple"){
			GameObject.Find("AS-Bowl-Apple").GetComponent<tk2dSprite>().SetSprite("apple-bowl-without-shadow");
			GameObject.Find("Apple_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("hand_A").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			iTween.ScaleTo (GameObject.Find("Hand_BB"),iTween.Hash ("scale",new Vector3(0.9f,0.9f,1f), "time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",.5f));
			
			if(gameObject.transform.position.x > -4.6f && gameObject.transform.position.x < -0.41f){
				if(gameObject.transform.position.y > -0.99f && gameObject.transform.position.y < 1.81f){
						GameObject.Find("AS-Bowl-Apple").transform.position = new Vector2(-1.602616f, 1.557543f);
					GameObject.Find("Scene2").GetComponent<Scene2Script>().Apple_Rotation();
					Destroy(gameObject.GetComponent<Drag>());
				}
			}
		}
		
		
		// The mixer never snaps; it stays under the cursor, and mixing advances only on frames
		// when it is inside its own zone (x between -1.88 and 2.14, y between -0.89 and 0.48).
		if(transform.name == "mixer_full"){
			GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
			
			if(gameObject.transform.position.x > -1.88f && gameObject.transform.position.x < 2.14f){
				if(gameObject.transform.position.y > -0.89f && gameObject.transform.position.y < 0.48f){
					// The guard starts the mixing sound once instead of restarting it on every
					// drag frame.
					if(GameObject.Find("mixing_S").GetComponent<AudioSource>().isPlaying == false){
						GameObject.Find("mixing_S").GetComponent<AudioSource>().Play();
					}
					
					GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-half");
					
					// Each in-zone drag frame lowers the alpha of all five ingredient layers by
					// 0.005 and forces their RGB to white. Starting from alpha 1, 100 such frames
					// reach 0.5 and 200 reach 0, so progress counts frames held in the zone, not
					// elapsed time.
					GameObject.Find("L_cinnamon").GetComponent<tk2dSprite>().color  = new Color(1f, 1f, 1f, GameObject.Find("L_cinnamon").GetComponent<tk2dSprite>().color.a - 0.005f);
					GameObject.Find("L_lemon").GetComponent<tk2dSprite>().color  = new Color(1f, 1f, 1f, GameObject.Find("L_lemon").GetComponent<tk2dSprite>().color.a - 0.005f);
					GameObject.Find("L_sugar").GetComponent<tk2dSprite>().color  = new Color(1f, 1f, 1f, GameObject.Find("L_sugar").GetComponent<tk2dSprite>().color.a - 0.005f);
					GameObject.Find("L_Apple").GetComponent<tk2dSprite>().color  = new Color(1f, 1f, 1f, GameObject.Find("L_Apple").GetComponent<tk2dSprite>().color.a - 0.005f);
					GameObject.Find("L_flour").GetComponent<tk2dSprite>().color  = new Color(1f, 1f, 1f, GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a - 0.005f);
					
					// The first time the flour layer reaches half transparency, the GameManager
					// flag is consumed and the final animation starts. On later frames the
					// animation is only resumed after leaving the zone has paused it.
					if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0.5f)
					{
						if(GameManager.Instance.b_isAnimPlay)
						{
							GameObject.Find("Final_Layer").GetComponent<tk2dSpriteAnimator>().Play();
							GameManager.Instance.b_isAnimPlay = false;
						}
						else
						{
							GameObject.Find("Final_Layer").GetComponent<tk2dSpriteAnimator>().Resume();
						}
						
						
						
						
					}
					
					// Only the flour layer is tested for completion. The object destroyed here is
					// the mixer, which is this component's own object, and after that the next
					// button is moved onto the screen.
					if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0)
					{
						GameObject.Find("mixing_S").GetComponent<AudioSource>().Stop();
						Destroy (GameObject.Find ("mixer_full"));
						GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
						iTween.MoveTo (GameObject.Find ("next_btn"),iTween.Hash ("x",4.106432f,"y",-2.091956f));
					}
					
					}else{
					// Leaving the zone, on either axis, shows the full mixer again and pauses the
					// final animation. The faded alpha is kept, so mixing continues where it
					// stopped.
					GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
					GameObject.Find("Final_Layer").GetComponent<tk2dSpriteAnimator>().Pause();
				}
			}else{
				GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
				GameObject.Find("Final_Layer").GetComponent<tk2dSpriteAnimator>().Pause();
			}
		}
	
	}
	
	/// <summary>
	/// Runs when the button pressed on this collider is released.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		if(ActionUpEvent != null)
			ActionUpEvent();
		GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
		
		// Every released object goes back to the position saved on press, so a bowl let go outside
		// its zone returns home. The mixer also moves back, but its layers keep their fading.
		gameObject.transform.position = GameManager.Instance.Position;
		
		// Undoes the drag-time hints by showing the label and hand hint, clearing Hand_BB and
		// restoring the shadowed sprite. Unlike OnMouseDown, it starts no new pulse tween.
		if(transform.name == "SS-Bowl-Flour"){
			
			GameObject.Find("Flour_text").GetComponent<tk2dSprite>().SetSprite("flour-text");
			GameObject.Find("hand_F").GetComponent<tk2dSprite>().SetSprite("hand1");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-Flour").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}else if(transform.name == "SS-Bowl-sugar"){
			
			GameObject.Find("sugar_text").GetComponent<tk2dSprite>().SetSprite("sugar-text");
			GameObject.Find("hand_S").GetComponent<tk2dSprite>().SetSprite("hand1");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-sugar").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}else if(transform.name == "SS-Bowl-cinnamon"){
			
			GameObject.Find("cinnamon-text").GetComponent<tk2dSprite>().SetSprite("cinnamon-text");
			GameObject.Find("hand_C").GetComponent<tk2dSprite>().SetSprite("hand1");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-cinnamon").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}else if(transform.name == "SS-Bowl-lemon"){
			
			GameObject.Find("lemon_text").GetComponent<tk2dSprite>().SetSprite("lemon-juice-text");
			GameObject.Find("hand_L").GetComponent<tk2dSprite>().SetSprite("hand1");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-lemon").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}else if(transform.name == "AS-Bowl-Apple"){
			
			GameObject.Find("Apple_text").GetComponent<tk2dSprite>().SetSprite("apples-text");
			GameObject.Find("hand_A").GetComponent<tk2dSprite>().SetSprite("hand1");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("AS-Bowl-Apple").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
		
		
		
		
	}
	
	/// <summary>
	/// A drop removes Drag, and a finished mix the mixer, before the release, so the cursor hidden
	/// on press is shown again here.
	/// </summary>
	void OnDestroy()
	{
		Cursor.visible = true;
	}
}
