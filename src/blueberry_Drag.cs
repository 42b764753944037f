/*
 * Lets the player drag ingredient bowls and a mixer around a 2D scene with the mouse, using
 * Unity's OnMouseDown, OnMouseDrag and OnMouseUp messages on the same object. A press records the
 * grab offset, shows that bowl's hint sprites and saves the start position in
 * GameManager.Instance.Position. Each drag frame moves the object and then tests a rectangular
 * zone picked by the object's name. A bowl released into its zone snaps to a fixed point, calls
 * the matching rotation method on the blueberryScene_script of mixing_scene, and removes this
 * component; a mixer held in its zone fades the mixture layers and drives a pie animation until
 * the flour layer is gone. Any other release puts the object back at the saved start position, and
 * because every related object is looked up by exact name with GameObject.Find, each of those
 * names must exist in the scene as spelled here.
 */
using UnityEngine;

/// <summary>
/// Unity only sends OnMouse messages to objects that have a collider, and this attribute makes
/// Unity add a BoxCollider when the script is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))] 
public class blueberry_Drag : MonoBehaviour {

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint on both press and drag; using
	/// the same depth in both places keeps the offset and the dragged positions consistent.
	/// </summary>
	private Vector3 screenPoint; 
	/// <summary>
	/// Set on press as object position minus the mouse's world point and added back on every drag
	/// frame, so the object keeps the spot where it was grabbed; for example, object at (1, 2) and
	/// mouse at (0.5, 1.5) gives (0.5, 0.5), and the mouse later at (2, 2) puts the object at (2.5,
	/// 2.5).
	/// </summary>
	private Vector3 offset; 

	/// <summary>
	/// Raised in OnMouseDown after the offset is taken and the cursor hidden, but before any hint
	/// sprites change.
	/// </summary>
	public event System.Action ActionDownEvent;		
	
	/// <summary>
	/// Raised on each drag frame right after the object moves and before any zone test, so
	/// subscribers see the new position even on the frame a drop happens.
	/// </summary>
	public event System.Action ActionMoveEvent; 

	/// <summary>
	/// Raised on release before the object is put back at the saved press position, so subscribers
	/// still see where it was let go.
	/// </summary>
	public event System.Action ActionUpEvent;

	//On mouse drag action 
	void OnMouseDrag()  
	{  
        //Converting mouse position of X and Y axis to vector3 format.  
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);  
        // converting screen point to world point and adding the grab offset!   
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;  
        
		//set position of the dragged object! 
		transform.position = curPosition;
		
		// Fire the move event for any subscribers! 
		if(ActionMoveEvent!=null)
			ActionMoveEvent();
		
		// Each name block runs on every drag frame the object is held: the bowl's own text and
		// hand hints are blanked, the shared Hand_BB hint shows hand3 with a pulse, and the bowl
		// loses its shadow sprite.
		if(transform.name=="SS-Bowl-Flour")
		{
			GameObject.Find("Flour_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");  
			GameObject.Find("hand_F").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");  
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");

			// Pulses Hand_BB toward a scale of (0.9, 0.9, 1) over 0.5 s with easeOutBack, looping,
			// after a 0.5 s delay; every hint tween in this file uses these same settings.
			iTween.ScaleTo(GameObject.Find("Hand_BB"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			GameObject.Find("SS-Bowl-Flour").GetComponent<tk2dSprite>().SetSprite("small-bowl-without-shadow");
			
			// Drop zone for the bowls: x strictly between -4.6 and -0.41, and y strictly between
			// -0.99 and 1.81, tested on the position just set above. For example, (-2, 0.5) drops,
			// while (-0.3, 0.5) fails the second test and the drag simply goes on.
			if(gameObject.transform.position.x > -4.6f)
			{
				if(gameObject.transform.position.x < -0.41f)
				{
					if(gameObject.transform.position.y > -0.99f)
					{
						if(gameObject.transform.position.y < 1.81f)
						{ 
							// Assigning a Vector2 sets z to 0. Flour, cinnamon and lemon all snap
							// to this same point, while sugar has a point of its own.
							GameObject.Find("SS-Bowl-Flour").transform.position = new Vector2(-0.5416694f,1.236559f);
							GameObject.Find("mixing_scene").GetComponent<blueberryScene_script>().Flour_Rotation();
							// Destroy takes effect at the end of the frame, after which no more
							// mouse messages reach this component, so OnMouseUp never moves the
							// bowl back and it stays at the snapped point.
							Destroy(gameObject.GetComponent<blueberry_Drag>());
						}
					}
				}
			}
		}
		
		// Same steps as the flour bowl, with sugar's own hint objects, snap point and rotation
		// call.
		if(transform.name=="SS-Bowl-sugar")
		{
			GameObject.Find("sugar_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");  
			GameObject.Find("hand_S").GetComponent<tk2dSprite>().SetSprite("Empty_Obj"); 
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			iTween.ScaleTo(GameObject.Find("Hand_BB"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			GameObject.Find("SS-Bowl-sugar").GetComponent<tk2dSprite>().SetSprite("small-bowl-without-shadow");
			
			if(gameObject.transform.position.x > -4.6f)
			{
				if(gameObject.transform.position.x < -0.41f)
				{
					if(gameObject.transform.position.y > -0.99f)
					{
						if(gameObject.transform.position.y < 1.81f)
						{ 
							GameObject.Find("SS-Bowl-sugar").transform.position = new Vector2(-1.604818f,0.9589719f);
							GameObject.Find("mixing_scene").GetComponent<blueberryScene_script>().Sugar_Rotation();
							Destroy(gameObject.GetComponent<blueberry_Drag>());
						}
					}
				}
			}
		}
		// Same steps for cinnamon; its text object is named with a hyphen, cinnamon-text, unlike
		// the underscore names of the other text objects.
		if(transform.name=="SS-Bowl-cinnamon")
		{
			GameObject.Find("cinnamon-text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("hand_C").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			iTween.ScaleTo(GameObject.Find("Hand_BB"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			GameObject.Find("SS-Bowl-cinnamon").GetComponent<tk2dSprite>().SetSprite("small-bowl-without-shadow");
			
			if(gameObject.transform.position.x > -4.6f)
			{
				if(gameObject.transform.position.x < -0.41f)
				{
					if(gameObject.transform.position.y > -0.99f)
					{
						if(gameObject.transform.position.y < 1.81f)
						{ 
							GameObject.Find("SS-Bowl-cinnamon").transform.position = new Vector2(-0.5416694f, 1.236559f);
							GameObject.Find("mixing_scene").GetComponent<blueberryScene_script>().Cinnamon_Rotation();
							Destroy(gameObject.GetComponent<blueberry_Drag>());
						}
					}
				}
			}
		}
		
		
		// Same steps for lemon; setting the bowl sprite first instead of last changes nothing,
		// since the calls are independent.
		if(transform.name=="SS-Bowl-lemon")
		{
			GameObject.Find("SS-Bowl-lemon").GetComponent<tk2dSprite>().SetSprite("small-bowl-without-shadow");
			GameObject.Find("lemon_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("hand_L").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			iTween.ScaleTo(GameObject.Find("Hand_BB"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			if(gameObject.transform.position.x > -4.6f)
			{
				if(gameObject.transform.position.x < -0.41f)
				{
					if(gameObject.transform.position.y > -0.99f)
					{
						if(gameObject.transform.position.y < 1.81f)
						{ 
							GameObject.Find("SS-Bowl-lemon").transform.position = new Vector2(-0.5416694f, 1.236559f);
							GameObject.Find("mixing_scene").GetComponent<blueberryScene_script>().Lemon_Rotation();
							Destroy(gameObject.GetComponent<blueberry_Drag>());
						}
					}
				}
			}
		}
		
		
		// The four AS bowls use the apple-bowl sprites and all snap to the shared point
		// (-1.602616, 1.557543); each one calls its own rotation method on the scene script.
		if(transform.name=="AS-Bowl-blueberry")
		{
			GameObject.Find("AS-Bowl-blueberry").GetComponent<tk2dSprite>().SetSprite("apple-bowl-without-shadow");
			GameObject.Find("blueberry_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");	
			GameObject.Find("hand_A").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			iTween.ScaleTo(GameObject.Find("Hand_BB"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			if(gameObject.transform.position.x > -4.6f)
			{
				if(gameObject.transform.position.x < -0.41f)
				{
					if(gameObject.transform.position.y > -0.99f)
					{
						if(gameObject.transform.position.y < 1.81f)
						{ 
							GameObject.Find("AS-Bowl-blueberry").transform.position = new Vector2(-1.602616f, 1.557543f);
							GameObject.Find("mixing_scene").GetComponent<blueberryScene_script>().blueberry_Rotation();
							Destroy(gameObject.GetComponent<blueberry_Drag>());
						}
					}
				}
			}
		}
		
		// Same as the blueberry bowl, with hand_AM, mango_text and MangoPie_Rotation.
		if(transform.name=="AS-Bowl-mango")
		{
			GameObject.Find("AS-Bowl-mango").GetComponent<tk2dSprite>().SetSprite("apple-bowl-without-shadow");
			GameObject.Find("mango_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");	
			GameObject.Find("hand_AM").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			
			iTween.ScaleTo(GameObject.Find("Hand_BB"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			if(gameObject.transform.position.x > -4.6f)
			{
				if(gameObject.transform.position.x < -0.41f)
				{
					if(gameObject.transform.position.y > -0.99f)
					{
						if(gameObject.transform.position.y < 1.81f)
						{ 
							GameObject.Find("AS-Bowl-mango").transform.position = new Vector2(-1.602616f, 1.557543f);
							GameObject.Find("mixing_scene").GetComponent<blueberryScene_script>().MangoPie_Rotation();
							Destroy(gameObject.GetComponent<blueberry_Drag>());
						}
					}
				}
			}
		}
		
		// Same as the blueberry bowl, with hand_AS, strawberry_text and StrawberryPie_Rotation.
		if(transform.name=="AS-Bowl-strawberry")
		{
			GameObject.Find("AS-Bowl-strawberry").GetComponent<tk2dSprite>().SetSprite("apple-bowl-without-shadow");
			GameObject.Find("strawberry_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");	
			GameObject.Find("hand_AS").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			
			iTween.ScaleTo(GameObject.Find("Hand_BB"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			if(gameObject.transform.position.x > -4.6f)
			{
				if(gameObject.transform.position.x < -0.41f)
				{
					if(gameObject.transform.position.y > -0.99f)
					{
						if(gameObject.transform.position.y < 1.81f)
						{ 
							GameObject.Find("AS-Bowl-strawberry").transform.position = new Vector2(-1.602616f, 1.557543f);
							GameObject.Find("mixing_scene").GetComponent<blueberryScene_script>().StrawberryPie_Rotation();
							Destroy(gameObject.GetComponent<blueberry_Drag>());
						}
					}
				}
			}
		}
		
		// Same as the blueberry bowl, with hand_AC, cherryPie_text and cherryPie_Rotation.
		if(transform.name=="AS-Bowl-cherryPie")
		{
			GameObject.Find("AS-Bowl-cherryPie").GetComponent<tk2dSprite>().SetSprite("apple-bowl-without-shadow");
			GameObject.Find("cherryPie_text").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("hand_AC").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("hand3");
			
			iTween.ScaleTo(GameObject.Find("Hand_BB"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			if(gameObject.transform.position.x > -4.6f)
			{
				if(gameObject.transform.position.x < -0.41f)
				{
					if(gameObject.transform.position.y > -0.99f)
					{
						if(gameObject.transform.position.y < 1.81f)
						{ 
							GameObject.Find("AS-Bowl-cherryPie").transform.position = new Vector2(-1.602616f, 1.557543f);
							GameObject.Find("mixing_scene").GetComponent<blueberryScene_script>().cherryPie_Rotation();
							Destroy(gameObject.GetComponent<blueberry_Drag>());
						}
					}
				}
			}
		}
		
		// The mixer's sprite goes back to mixer-full on every drag frame. Inside its zone it is
		// switched to mixer-half, but for selections 2 to 5 the branch taken while L_flour is
		// still above 0.5 alpha sets it back, so mixer-half only stays once the flour layer is at
		// or below half.
		if(transform.name=="mixer_full")
		{
			GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
			// Mixer zone: x strictly between -1.88 and 2.14, y strictly between -0.89 and 0.48.
			// Fading happens only on drag frames spent inside it.
			if(gameObject.transform.position.x > -1.88f)
			{
				if(gameObject.transform.position.x < 2.14f)
				{
					if(gameObject.transform.position.y > -0.89f)
					{
						if(gameObject.transform.position.y < 0.48f)
						{
							GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-half");

							// new Color(1, 1, 1, a) also resets RGB to white, keeping only the
							// lowered alpha. The step is 0.005 per in-zone drag frame, so fading
							// depends on frame count, not time: from an alpha of 1 it takes about
							// 100 such frames to reach 0.5 and about 200 to reach 0.
							GameObject.Find("L_cinnamon").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("L_cinnamon").GetComponent<tk2dSprite>().color.a - 0.005f);
							GameObject.Find("L_sugar").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("L_sugar").GetComponent<tk2dSprite>().color.a - 0.005f);
							
							// Covers bb1 through bb18 inclusive, 18 objects, and each of them must
							// exist for Find to return a sprite.
							for(int i=1;i<=18;i++)
							{
								GameObject.Find("bb"+i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("bb"+i).GetComponent<tk2dSprite>().color.a - 0.005f);
								
							}
							
							// L_flour is the layer whose alpha is tested below, so it alone
							// decides when the animation starts and when mixing ends.
							GameObject.Find("L_flour").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a - 0.005f);
							
							// The menu selection picks the animated layer: 2 blueberry_Layer, 3
							// cherrypie_Layer, 4 mangopie_Layer, 5 strawberry_Layer. For any other
							// value the layers still fade but nothing else happens in this method.
							if(GameManager.Instance.Selection_Of_MainMenu==2)
							{
								// Alpha only goes down here, so once L_flour crosses 0.5 every
								// later in-zone frame takes this branch.
								if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0.5f)
								{
									// The first frame past the threshold calls Play and clears the
									// flag, and later frames call Resume instead, so the clip is
									// not restarted. The flag sits on GameManager.Instance, so it
									// stays cleared across releases and new drags.
									if(GameManager.Instance.b_isAnimPlay)
									{
										GameObject.Find("blueberry_Layer").GetComponent<tk2dSpriteAnimator>().Play();
										GameManager.Instance.b_isAnimPlay=false;
									}
									else
									{
										GameObject.Find("blueberry_Layer").GetComponent<tk2dSpriteAnimator>().Resume();
									}
									
									// Reached after about 200 in-zone frames when starting from an
									// alpha of 1. The mixer object is destroyed, calling_Obj's
									// audio plays and next_btn slides in. Destroy is deferred to
									// the end of the frame, so the two calls after it still run.
									if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0)
									{
										Destroy(GameObject.Find("mixer_full"));
										GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
										
										// Only x and y are given, so iTween moves next_btn to
										// (3.941483, -2.043487) using its default time and easing.
										iTween.MoveTo(GameObject.Find("next_btn"),iTween.Hash("x", 3.941483f,"y", -2.043487f));
									}
								}
								else
								{
									// While flour is still above half, the mixer keeps the full
									// sprite and the animator stays paused, so the animation only
									// advances on in-zone frames once the threshold is passed.
									GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
									GameObject.Find("blueberry_Layer").GetComponent<tk2dSpriteAnimator>().Pause();
								}
							}
							else if(GameManager.Instance.Selection_Of_MainMenu==3)
							{
								// Same steps as selection 2, driving cherrypie_Layer.
								if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0.5f)
								{
									if(GameManager.Instance.b_isAnimPlay)
									{
										GameObject.Find("cherrypie_Layer").GetComponent<tk2dSpriteAnimator>().Play();
										GameManager.Instance.b_isAnimPlay=false;
									}
									else
									{
										GameObject.Find("cherrypie_Layer").GetComponent<tk2dSpriteAnimator>().Resume();
									}
									
									if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0)
									{
										Destroy(GameObject.Find("mixer_full"));
										GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
										
										iTween.MoveTo(GameObject.Find("next_btn"),iTween.Hash("x", 3.941483f,"y", -2.043487f));
									}
								}
								else
								{
									GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
									GameObject.Find("cherrypie_Layer").GetComponent<tk2dSpriteAnimator>().Pause();
								}
							}
							else if(GameManager.Instance.Selection_Of_MainMenu==4)
							{
								// Same steps as selection 2, driving mangopie_Layer.
								if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0.5f)
								{
									if(GameManager.Instance.b_isAnimPlay)
									{
										GameObject.Find("mangopie_Layer").GetComponent<tk2dSpriteAnimator>().Play();
										GameManager.Instance.b_isAnimPlay=false;
									}
									else
									{
										GameObject.Find("mangopie_Layer").GetComponent<tk2dSpriteAnimator>().Resume();
									}
									
									if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0)
									{
										Destroy(GameObject.Find("mixer_full"));
										GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
										
										iTween.MoveTo(GameObject.Find("next_btn"),iTween.Hash("x", 3.941483f,"y", -2.043487f));
									}
								}
								else
								{
									GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
									GameObject.Find("mangopie_Layer").GetComponent<tk2dSpriteAnimator>().Pause();
								}
							}
							else if(GameManager.Instance.Selection_Of_MainMenu==5)
							{
								// Same steps as selection 2, driving strawberry_Layer.
								if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0.5f)
								{
									if(GameManager.Instance.b_isAnimPlay)
									{
										GameObject.Find("strawberry_Layer").GetComponent<tk2dSpriteAnimator>().Play();
										GameManager.Instance.b_isAnimPlay=false;
									}
									else
									{
										GameObject.Find("strawberry_Layer").GetComponent<tk2dSpriteAnimator>().Resume();
									}
									
									if(GameObject.Find("L_flour").GetComponent<tk2dSprite>().color.a <=0)
									{
										Destroy(GameObject.Find("mixer_full"));
										GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
										
										iTween.MoveTo(GameObject.Find("next_btn"),iTween.Hash("x", 3.941483f,"y", -2.043487f));
									}
								}
								else
								{
									GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
									GameObject.Find("strawberry_Layer").GetComponent<tk2dSpriteAnimator>().Pause();
								}
							}
						}
					}
				}
			}
		}
	}

	//On Mouse down! 
	void OnMouseDown() 
	{ 
		//Offset between the object and the mouse position in world space. 
		offset = gameObject.transform.position - 
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z)); 
		
		//Hide the mouse pointer! 
		Cursor.visible = false;
		
		// Fire the down event for any subscribers! 
		if(ActionDownEvent!=null)
			ActionDownEvent();
		
		
		// An else-if chain, so only the bowl whose name matches is handled. Its text and its own
		// hand hint (hand1, pulsing) are shown, Hand_BB is blanked, and the bowl gets its shadow
		// sprite; for the mixer, no block matches.
		if(transform.name=="SS-Bowl-Flour")
		{
			GameObject.Find("Flour_text").GetComponent<tk2dSprite>().SetSprite("flour-text");  
			GameObject.Find("hand_F").GetComponent<tk2dSprite>().SetSprite("hand1");  
			
			iTween.ScaleTo(GameObject.Find("hand_F"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-Flour").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}
		else if(transform.name=="SS-Bowl-sugar")
		{
			GameObject.Find("sugar_text").GetComponent<tk2dSprite>().SetSprite("sugar-text");  
			GameObject.Find("hand_S").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			iTween.ScaleTo(GameObject.Find("hand_S"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-sugar").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}
		else if(transform.name=="SS-Bowl-cinnamon")
		{
			GameObject.Find("cinnamon-text").GetComponent<tk2dSprite>().SetSprite("cinnamon-text");
			GameObject.Find("hand_C").GetComponent<tk2dSprite>().SetSprite("hand1");
			
			iTween.ScaleTo(GameObject.Find("hand_C"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-cinnamon").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}
		
		else if(transform.name=="SS-Bowl-lemon")
		{
			GameObject.Find("lemon_text").GetComponent<tk2dSprite>().SetSprite("lemon-juice-text");  
			GameObject.Find("hand_L").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			iTween.ScaleTo(GameObject.Find("hand_L"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-lemon").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}
		
		else if(transform.name=="AS-Bowl-blueberry")
		{
			// The blueberry and mango bowls both use the sprite named text for their label.
			GameObject.Find("blueberry_text").GetComponent<tk2dSprite>().SetSprite("text");  
			GameObject.Find("hand_A").GetComponent<tk2dSprite>().SetSprite("hand1");  
			
			iTween.ScaleTo(GameObject.Find("hand_A"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("AS-Bowl-blueberry").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
		else if(transform.name=="AS-Bowl-mango")
		{
			GameObject.Find("mango_text").GetComponent<tk2dSprite>().SetSprite("text");  
			GameObject.Find("hand_AM").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			iTween.ScaleTo(GameObject.Find("hand_AM"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("AS-Bowl-mango").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
		else if(transform.name=="AS-Bowl-strawberry")
		{
			GameObject.Find("strawberry_text").GetComponent<tk2dSprite>().SetSprite("text-strawberry");  
			GameObject.Find("hand_AS").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			iTween.ScaleTo(GameObject.Find("hand_AS"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("AS-Bowl-strawberry").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
		else if(transform.name=="AS-Bowl-cherryPie")
		{
			GameObject.Find("cherryPie_text").GetComponent<tk2dSprite>().SetSprite("cherry-text");  
			GameObject.Find("hand_AC").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			iTween.ScaleTo(GameObject.Find("hand_AC"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("AS-Bowl-cherryPie").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
		
		// Runs for every dragged object, the mixer included, and uses Find's result directly, so
		// an object named mixer_full must still exist when any press happens.
		GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
		// One shared slot on the singleton holds the start position of the object last pressed,
		// and OnMouseUp reads it back.
		GameManager.Instance.Position = gameObject.transform.position;
			
	} 
	
	/// <summary>
	/// Runs only for releases not consumed by a drop, because a drop destroys this component (or,
	/// for a finished mix, the mixer) before the button comes up.
	/// </summary>
	void OnMouseUp() 
	{
		//Show the mouse pointer.
		Cursor.visible = true;
		
		// Fire the up event for any subscribers! 
		if(ActionUpEvent!=null)
			ActionUpEvent();
		
		// Clears any mixer-half sprite left from the last drag frame.
		GameObject.Find("mixer_full").GetComponent<tk2dSprite>().SetSprite("mixer-full");
		// Returns the object to where it was pressed. For the mixer, fade progress is kept,
		// because it lives in the layers' alpha values and not here.
		gameObject.transform.position = GameManager.Instance.Position;
		
		// Restores the same hints as a press. No tween is started for the four SS bowls, while the
		// AS branches below start the hand pulse again.
		if(transform.name=="SS-Bowl-Flour")
		{
			GameObject.Find("Flour_text").GetComponent<tk2dSprite>().SetSprite("flour-text");  
			GameObject.Find("hand_F").GetComponent<tk2dSprite>().SetSprite("hand1");  
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-Flour").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}
		
		else if(transform.name=="SS-Bowl-sugar")
		{
			GameObject.Find("sugar_text").GetComponent<tk2dSprite>().SetSprite("sugar-text");  
			GameObject.Find("hand_S").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-sugar").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}
		else if(transform.name=="SS-Bowl-cinnamon")
		{
			GameObject.Find("cinnamon-text").GetComponent<tk2dSprite>().SetSprite("cinnamon-text");  
			GameObject.Find("hand_C").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-cinnamon").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}
		
		else if(transform.name=="SS-Bowl-lemon")
		{
			GameObject.Find("lemon_text").GetComponent<tk2dSprite>().SetSprite("lemon-juice-text");  
			GameObject.Find("hand_L").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			GameObject.Find("SS-Bowl-lemon").GetComponent<tk2dSprite>().SetSprite("small-bowl-with-shadow");
		}
		
		else if(transform.name=="AS-Bowl-blueberry")
		{
			GameObject.Find("blueberry_text").GetComponent<tk2dSprite>().SetSprite("text");  
			GameObject.Find("hand_A").GetComponent<tk2dSprite>().SetSprite("hand1");  
			
			iTween.ScaleTo(GameObject.Find("hand_A"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("AS-Bowl-blueberry").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
		else if(transform.name=="AS-Bowl-mango")
		{
			GameObject.Find("mango_text").GetComponent<tk2dSprite>().SetSprite("text");  
			GameObject.Find("hand_AM").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			iTween.ScaleTo(GameObject.Find("hand_AM"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("AS-Bowl-mango").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
		else if(transform.name=="AS-Bowl-strawberry")
		{
			GameObject.Find("strawberry_text").GetComponent<tk2dSprite>().SetSprite("text-strawberry");  
			GameObject.Find("hand_AS").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			iTween.ScaleTo(GameObject.Find("hand_AS"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("AS-Bowl-strawberry").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
		else if(transform.name=="AS-Bowl-cherryPie")
		{
			GameObject.Find("cherryPie_text").GetComponent<tk2dSprite>().SetSprite("cherry-text");  
			GameObject.Find("hand_AC").GetComponent<tk2dSprite>().SetSprite("hand1"); 
			
			iTween.ScaleTo(GameObject.Find("hand_AC"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1) , "time", 0.5f, "easetype",iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
			GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
			
			GameObject.Find("AS-Bowl-cherryPie").GetComponent<tk2dSprite>().SetSprite("apple-bowl-with-shadow");
		}
	} 

	// A drop removes this script, and a finished mix the mixer, before the release, so the
	// cursor hidden on press is shown again here.
	void OnDestroy()
	{
		Cursor.visible = true;
	}

}
