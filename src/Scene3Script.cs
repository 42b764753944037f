/*
 * Runs a scripted twelve-cut sequence. An intro tween slides the Cutter_top object into place, and
 * each cut then swaps the Cruist_Back and P_N sprites to their next frame. A final step shows
 * next_btn. Control passes along a chain of coroutines: each iTween OnComplete names the follow-up
 * method on this gameObject, and each follow-up rewrites the tk2dButton ActionUp string on
 * Cutter_top so the next release starts the next cut. Every object is fetched by name with
 * GameObject.Find at each use, so a renamed scene object makes the member access after that lookup
 * throw. Next and Back_Fun leave the scene after short waits and ad calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Scene3Script : MonoBehaviour
{

	/// <summary>
	/// The line tween lasts 0.5 s and Cutter_Call waits 2 s before its first move, so the two
	/// animations never overlap. The coroutine is started and not awaited, so Start returns at
	/// once.
	/// </summary>
	void Start()
	{
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -2.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));//line Move

		StartCoroutine(Cutter_Call());
	}

	IEnumerator Cutter_Call()
	{
		// The two waits add up to 2 s (1.5 + 0.5) before the cutter slides in.
		yield return new WaitForSeconds(1.5f);

		yield return new WaitForSeconds(0.5f);
		// OnComplete names Hand_1_Call on this gameObject, so the hint starts only after this 0.5
		// s linear slide ends. The calling sound on the next line starts in the same frame as the
		// slide, not after it.
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.965904f, "y", -0.07343175f, "time", 0.5f, "easetype", iTween.EaseType.linear, "OnComplete", "Hand_1_Call", "OnCompleteTarget", gameObject));
		GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();//calling sound
	}

	/// <summary>
	/// Runs when the slide ends and then waits its own 0.5 s, so it acts about 3 s after Start (2 +
	/// 0.5 + 0.5). Drag1 is attached only here, so Cutter_top does not have it before this point.
	/// </summary>
	IEnumerator Hand_1_Call()
	{
		yield return new WaitForSeconds(0.5f);
		// Hand_1 goes to (3.02, 1.17), just above the cutter's resting point of (2.97, -0.07). The
		// scale pulse below loops with no end, and nothing in this class stops it.
		GameObject.Find("Hand_1").transform.position = new Vector2(3.02359f, 1.173725f);
		iTween.ScaleTo(GameObject.Find("Hand_1"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));

		GameObject.Find("Cutter_top").AddComponent<Drag1>();

	}

	/// <summary>
	/// Unlike the other steps, this one is public and takes no time. It only logs 1 and points
	/// ActionUp at Cutter_1_Fun, so the first cut begins on the next release of the cutter button,
	/// not now.
	/// </summary>
	public void Cutter_0_Fun()
	{
		Debug.Log(1);
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_1_Fun";
	}

	/// <summary>
	/// First half of cut 1. After 0.5 s the cutter eases right to (2.07, -1.33) while Cutter_Bottom
	/// spins and the card sound plays. The tween's OnComplete names Cutter_21_Fun, which does the
	/// rest. The closing 0.5 s wait has nothing after it, so it does not delay that call.
	/// </summary>
	IEnumerator Cutter_1_Fun()
	{
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -1.33f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_21_Fun", "OnCompleteTarget", gameObject));
		// Because a speed of 25 is given instead of a time, the spin's length follows from the
		// rotation amount and not from the 0.5 s move. The matching completion step calls
		// iTween.Stop on Cutter_Bottom.
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	/// <summary>
	/// Second half of cut 1, reached through the OnComplete in Cutter_1_Fun. It shows frame t1 on
	/// Cruist_Back and s1 on P_1, pulls the line and cutter back to the left, re-shows the pulsing
	/// Hand_2 and arms Cutter_2_Fun. Worked timing: the three 0.5 s waits re-arm the button 1.5 s
	/// after the cutter arrives, which is about 2.5 s after the release that started the cut.
	/// </summary>
	IEnumerator Cutter_21_Fun()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t1");
		GameObject.Find("P_1").GetComponent<tk2dSprite>().SetSprite("s1");
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);

		// The heights step upward from cut to cut. The line goes -2.1, -1.73, -1.31, -1, and the
		// cutter's return height goes -1, -0.58, -0.26. From cut 3 on, both stay at -1 and -0.26.
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -1.73f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);

		// Hand_2 marks the spot for the next cut: (0, -0.67) here and (0, -0.27) after cut 2. Each
		// press step moves it away to (7, 3) again.
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.67f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		// Until this line runs, the button still names Cutter_1_Fun. Every completion step except
		// the last ends this way, moving the chain forward by one.
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_2_Fun";
	}

	/// <summary>
	/// Same shape as Cutter_1_Fun. Only the press height (-1) and the completion target
	/// Cutter_22_Fun differ. Cuts 3, 4 and 7 to 12 repeat this pattern, and from cut 4 on the press
	/// height stays at -0.26.
	/// </summary>
	IEnumerator Cutter_2_Fun()
	{
		Debug.Log(2);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_22_Fun", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	/// <summary>
	/// Unlike Cutter_21_Fun, the stop call on Cutter_Bottom comes before the first wait, and the
	/// sprite swap follows it. Every later completion step that has a stop call keeps this order.
	/// </summary>
	IEnumerator Cutter_22_Fun()
	{
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t2");
		GameObject.Find("P_2").GetComponent<tk2dSprite>().SetSprite("s2");

		yield return new WaitForSeconds(0.5f);



		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -1.31f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.58f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.27f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_3_Fun";
	}

	/// <summary>
	/// Press step for cut 3. The cutter eases to y -0.64, the last press height before the fixed
	/// -0.26.
	/// </summary>
	IEnumerator Cutter_3_Fun()
	{
		Debug.Log(3);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -0.64f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_23_Fun", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	/// <summary>
	/// Completes cut 3 with t3 and s3. Hand_2 is placed at (0, 0.06) this time; every later
	/// completion step that shows it uses (0, -0.27).
	/// </summary>
	IEnumerator Cutter_23_Fun()
	{
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t3");
		GameObject.Find("P_3").GetComponent<tk2dSprite>().SetSprite("s3");

		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, 0.06f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_4_Fun";
	}

	IEnumerator Cutter_4_Fun()
	{
		Debug.Log(4);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_24_Fun", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	/// <summary>
	/// From this step on, each completion step also eases Cruist_Back down in the same frame as its
	/// frame swap. Its y goes -0.41, -0.86, -1.26, -1.64, -1.96, -2.48, -2.78 and -3.18 through cut
	/// 11, and cut 12 stays close to that at -3.176.
	/// </summary>
	IEnumerator Cutter_24_Fun()
	{
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.04316245f, "y", -0.4086099f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t4");
		GameObject.Find("P_4").GetComponent<tk2dSprite>().SetSprite("s4");
		yield return new WaitForSeconds(0.5f);
		// The line is already at y -1 from cut 3, so this move and its copies in later steps leave
		// it in place.
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.27f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_5_Fun";
	}

	/// <summary>
	/// Differs from the spinning press steps: Cutter_Bottom does not spin, the card sound plays
	/// first, and after a further 0.2 s the cutter eases only to x 1.77. The cut therefore lands
	/// 1.2 s after the release (0.5 + 0.2 + 0.5) instead of 1 s.
	/// </summary>
	IEnumerator Cutter_5_Fun()
	{
		Debug.Log(5);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 1.77f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_25_Fun", "OnCompleteTarget", gameObject));
	}

	/// <summary>
	/// Has no iTween.Stop call, because Cutter_5_Fun started no spin, and it does not move the
	/// line. The cutter returns to (-2.07, -0.26) and Hand_2 to (0, -0.27), the same resting spots
	/// as in cut 4.
	/// </summary>
	IEnumerator Cutter_25_Fun()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.04316241f, "y", -0.86f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t5");
		GameObject.Find("P_5").GetComponent<tk2dSprite>().SetSprite("s5");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.27f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_6_Fun";
	}

	/// <summary>
	/// Repeats Cutter_5_Fun, but its OnComplete names Cutter_26_Fun.
	/// </summary>
	IEnumerator Cutter_6_Fun()
	{
		Debug.Log(6);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 1.77f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_26_Fun", "OnCompleteTarget", gameObject));
	}

	/// <summary>
	/// Mirrors Cutter_25_Fun one row lower, then arms Cutter_7_Fun, which brings back the spinning
	/// kind of cut.
	/// </summary>
	IEnumerator Cutter_26_Fun()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.04316241f, "y", -1.258595f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t6");
		GameObject.Find("P_6").GetComponent<tk2dSprite>().SetSprite("s6");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.27f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_7_Fun";
	}

	IEnumerator Cutter_7_Fun()
	{
		Debug.Log(7);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_27_Fun", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	IEnumerator Cutter_27_Fun()
	{
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.02976003f, "y", -1.635465f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t7");
		GameObject.Find("P_7").GetComponent<tk2dSprite>().SetSprite("s7");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.27f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_8_Fun";
	}

	/// <summary>
	/// Press step for cut 8, identical to cuts 7 and 9 to 12 except for its log number and
	/// completion target.
	/// </summary>
	IEnumerator Cutter_8_Fun()
	{
		Debug.Log(8);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_28_Fun", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	IEnumerator Cutter_28_Fun()
	{
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.04316245f, "y", -1.958138f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t8");
		GameObject.Find("P_8").GetComponent<tk2dSprite>().SetSprite("s8");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.27f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_9_Fun";
	}

	/// <summary>
	/// Press step for cut 9. Its OnComplete string must match the name Cutter_29_Fun exactly,
	/// because iTween looks the method up by that string.
	/// </summary>
	IEnumerator Cutter_9_Fun()
	{
		Debug.Log(9);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_29_Fun", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	IEnumerator Cutter_29_Fun()
	{
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.04316245f, "y", -2.4771f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t9");
		GameObject.Find("P_9").GetComponent<tk2dSprite>().SetSprite("s9");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.27f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_10_Fun";
	}

	IEnumerator Cutter_10_Fun()
	{
		Debug.Log(10);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_210_Fun", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	/// <summary>
	/// Cutter_10_Fun reaches this method only through the string "Cutter_210_Fun" in its
	/// OnComplete, so renaming the method means changing that string as well.
	/// </summary>
	IEnumerator Cutter_210_Fun()
	{
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.04316245f, "y", -2.778676f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t10");
		GameObject.Find("P_10").GetComponent<tk2dSprite>().SetSprite("s10");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.27f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_11_Fun";
	}


	IEnumerator Cutter_11_Fun()
	{
		Debug.Log(11);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_211_Fun", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	/// <summary>
	/// Completes cut 11 with t11 and s11, then arms Cutter_12_Fun, the last cut that ActionUp is
	/// ever set to.
	/// </summary>
	IEnumerator Cutter_211_Fun()
	{
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.04316245f, "y", -3.182667f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t11");
		GameObject.Find("P_11").GetComponent<tk2dSprite>().SetSprite("s11");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 0f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", -2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_2").transform.position = new Vector2(0, -0.27f);
		iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().ActionUp = "Cutter_12_Fun";
	}

	/// <summary>
	/// Last press step. Its OnComplete names Cutter_212_Fun, which ends the chain instead of arming
	/// a thirteenth cut.
	/// </summary>
	IEnumerator Cutter_12_Fun()
	{
		Debug.Log(12);
		GameObject.Find("Hand_2").transform.position = new Vector2(7, 3);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.07f, "y", -0.26f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_212_Fun", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("Cutter_Bottom"), iTween.Hash("z", -360, "speed", 25f, "easetype", iTween.EaseType.linear));
		GameObject.Find("cutting-cardboard").GetComponent<AudioSource>().Play();//card sound
		yield return new WaitForSeconds(0.5f);

	}

	/// <summary>
	/// The last cut. It turns the cutter button off, as no cut is left to arm, returns the cutter to
	/// its starting spot and hands over to Cutter_p.
	/// </summary>
	IEnumerator Cutter_212_Fun()
	{
		// This runs before the first wait. ActionUp still names Cutter_12_Fun at this point, so
		// disabling the button here keeps a release during the rest of this step from starting
		// that cut again.
		GameObject.Find("Cutter_top").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("Cutter_Bottom"), "Rotation");
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.04316245f, "y", -3.175645f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("t12");
		GameObject.Find("P_12").GetComponent<tk2dSprite>().SetSprite("s12");
		yield return new WaitForSeconds(0.5f);
		// Sends the cutter back to the exact point Cutter_Call first slid it to. The OnComplete
		// starts Cutter_p about 0.5 s later, roughly when this method's own wait on the next line
		// ends, so the two coroutines run alongside each other.
		iTween.MoveTo(GameObject.Find("Cutter_top"), iTween.Hash("x", 2.965904f, "y", -0.07343175f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "OnComplete", "Cutter_p", "OnCompleteTarget", gameObject));
		yield return new WaitForSeconds(0.5f);
		// The line and Cruist_Back switch to the Empty_Obj sprite, and P_13 gets s13, around the
		// time the cutter arrives. Cutter_p's own opening 0.5 s wait means its move of Cruist_Back
		// comes after these swaps.
		GameObject.Find("line").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
		GameObject.Find("Cruist_Back").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
		GameObject.Find("P_13").GetComponent<tk2dSprite>().SetSprite("s13");

	}


	/// <summary>
	/// Finishes the scene about 1 s after the cutter gets back. The calling sound plays while the
	/// now-blank Cruist_Back rises to (0.065, 0.2), and after another 0.5 s next_btn is placed at
	/// (4.01, -2.11).
	/// </summary>
	IEnumerator Cutter_p()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();//calling sound
		iTween.MoveTo(GameObject.Find("Cruist_Back"), iTween.Hash("x", 0.06493858f, "y", 0.1996548f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("next_btn").transform.position = new Vector2(4.009708f, -2.106071f);
	}

	/// <summary>
	/// The click sound gets 0.5 s to play before the scene change.
	/// </summary>
	IEnumerator Next()
	{
		GameObject.Find("button_clickS").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		Debug.Log("next Button");

		// LoadLevel returns, and the coroutine carries on to its end before it would next yield,
		// so the interstitial call after it still runs.
		Application.LoadLevel("scene4");

		AdsHandler.Instance.ShowIntestitial();
	}

	/// <summary>
	/// Shows the ShowChartbost ad first, then waits 1.1 s in total (1 + 0.1) before loading a
	/// scene.
	/// </summary>
	IEnumerator Back_Fun()
	{
		Debug.Log("Go to the Previous Page ");
		AdsHandler.Instance.ShowChartbost();
		yield return new WaitForSeconds(1f);
		// Selection_Of_MainMenu picks the target scene. A value of 1 goes back to Scene2, and any
		// other value, 0 included, loads Blueberry_Scene.
		if (GameManager.Instance.Selection_Of_MainMenu == 1)
		{
			yield return new WaitForSeconds(0.1f);
			Application.LoadLevel("Scene2");
		}
		else
		{
			yield return new WaitForSeconds(0.1f);
			Application.LoadLevel("Blueberry_Scene");
		}
	}

}
