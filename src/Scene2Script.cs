/*
 * Runs a scripted Unity cooking scene as a chain of animation steps driven by iTween completion
 * callbacks. Each ingredient bowl is moved in, given a looping hand hint and a Drag component,
 * tipped to pour with particles and sound, then sent off screen, whose completion calls the next
 * bowl in the fixed order flour, sugar, cinnamon, lemon, apple, then the mixing bowl and mixer.
 * The public Rotation methods start each pour, and nothing in this class calls them. Every object
 * is looked up by name through GameObject.Find on each use, so a renamed scene object fails at
 * that step with a null reference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Scene2Script : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Raising the particle renderers to sorting order 12 makes them draw over sprites with
        // lower orders in the same sorting layer.
        GameObject.Find("flour_particle").GetComponent<Renderer>().sortingOrder = 12;
        GameObject.Find("sugar_particle").GetComponent<Renderer>().sortingOrder = 12;
        GameObject.Find("lemon_particle").GetComponent<Renderer>().sortingOrder = 12;
        GameObject.Find("cinnamon_particle").GetComponent<Renderer>().sortingOrder = 12;
        GameObject.Find("Apple_particle").GetComponent<Renderer>().sortingOrder = 12;

        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();

        // Pulses the hand hint toward 0.9 scale in a repeating 0.5 second loop after a 0.5 second
        // delay; nothing in this class stops it.
        iTween.ScaleTo(GameObject.Find("hand_F"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
        // Drag is added at runtime, so the flour bowl becomes draggable only after this scene
        // starts.
        GameObject.Find("SS-Bowl-Flour").AddComponent<Drag>();
        // Sets a shared flag on the GameManager singleton; this class never reads it back.
        GameManager.Instance.b_isAnimPlay = true;

    }

    public void Flour_Rotation()
    {
        // Tips the bowl to 60 degrees in 0.2 seconds, then iTween calls Flour_parti_Play on this
        // object by its string name, so renaming that method silently breaks the chain.
        iTween.RotateTo(GameObject.Find("SS-Bowl-Flour"), iTween.Hash("z", 60f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Flour_parti_Play", "oncompletetarget", this.gameObject));

        // Swaps the Hand_BB sprite to the Empty_Obj frame during the pour.
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// Pour timeline from the start: 0.5 s L_flour shrinks to half, 1.0 s grows back to full, 1.5 s
    /// Flour shrinks to zero, 2.0 s particles and sound stop, 3.0 s bowl rotates upright, 3.5 s
    /// bowl slides off.
    /// </summary>
    IEnumerator Flour_parti_Play()
    {
        GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Play();
        GameObject.Find("flour_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("L_flour"), iTween.Hash("x", 0.5f, "y", 0.5f));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("L_flour"), iTween.Hash("x", 1f, "y", 1f));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("Flour"), iTween.Hash("x", 0f, "y", 0f));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("flour_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("SS-Bowl-Flour"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);
        // Moving to (-7.444, 0.11444) takes the bowl off to the side, and its completion calls
        // Calling_SugarBowl, the next link in the chain.
        iTween.MoveTo(GameObject.Find("SS-Bowl-Flour"), iTween.Hash("x", -7.444, "y", 0.11444, "OnComplete", "Calling_SugarBowl", "OnCompleteTarget", this.gameObject));

    }
    void Calling_SugarBowl()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        // Every incoming bowl goes to the same point (2.097002, -1.003023), the spot the flour
        // bowl already occupied.
        iTween.MoveTo(GameObject.Find("SS-Bowl-sugar"), iTween.Hash("x", 2.097002f, "y", -1.003023f));

        iTween.ScaleTo(GameObject.Find("hand_S"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
        // Only the sugar bowl gains Drag here, so the user cannot start the sugar step before the
        // flour bowl has left.
        GameObject.Find("SS-Bowl-sugar").AddComponent<Drag>();
    }

    public void Sugar_Rotation()
    {
        // Tips to 50 degrees, a smaller angle than the flour bowl's 60, before sugar_parti_Play
        // runs.
        iTween.RotateTo(GameObject.Find("SS-Bowl-sugar"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "sugar_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// Shorter than the flour step: at 0.5 s L_sugar grows and sugar shrinks together, at 0.6 s the
    /// effects stop, at 1.6 s the bowl rights itself and at 2.1 s it leaves.
    /// </summary>
    IEnumerator sugar_parti_Play()
    {
        GameObject.Find("sugar_Drop_S").GetComponent<AudioSource>().Play();
        GameObject.Find("sugar_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("L_sugar"), iTween.Hash("x", 1f, "y", 1f));
        iTween.ScaleTo(GameObject.Find("sugar"), iTween.Hash("x", 0f, "y", 0f));
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("sugar_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("sugar_Drop_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("SS-Bowl-sugar"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);
        // Its completion calls Calling_CinnamonBowl to continue the sequence.
        iTween.MoveTo(GameObject.Find("SS-Bowl-sugar"), iTween.Hash("x", -7.444f, "y", 0.11444f, "OnComplete", "Calling_CinnamonBowl", "OnCompleteTarget", this.gameObject));

    }

    void Calling_CinnamonBowl()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("SS-Bowl-cinnamon"), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        iTween.ScaleTo(GameObject.Find("hand_C"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
        // Same pattern as the sugar bowl: moved in, hint pulsing, then made draggable.
        GameObject.Find("SS-Bowl-cinnamon").AddComponent<Drag>();
    }

    public void Cinnamon_Rotation()
    {
        iTween.RotateTo(GameObject.Find("SS-Bowl-cinnamon"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "cinnamon_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    IEnumerator cinnamon_parti_Play()
    {
        // Cinnamon reuses the Flour_Sound audio source rather than one of its own.
        GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Play();
        GameObject.Find("cinnamon_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("L_cinnamon"), iTween.Hash("x", 1f, "y", 1f));
        iTween.ScaleTo(GameObject.Find("cinnamon"), iTween.Hash("x", 0f, "y", 0f));
        // The 0.2 second gap keeps particles running slightly longer than the 0.1 second sugar
        // gap.
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("cinnamon_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("SS-Bowl-cinnamon"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);
        // Completion hands off to Calling_LemonBowl.
        iTween.MoveTo(GameObject.Find("SS-Bowl-cinnamon"), iTween.Hash("x", -7.444f, "y", 0.11444f, "OnComplete", "Calling_LemonBowl", "OnCompleteTarget", this.gameObject));

    }
    void Calling_LemonBowl()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("SS-Bowl-lemon"), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        iTween.ScaleTo(GameObject.Find("hand_L"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
        // The lemon bowl becomes draggable only once the cinnamon bowl has started leaving.
        GameObject.Find("SS-Bowl-lemon").AddComponent<Drag>();
    }

    public void Lemon_Rotation()
    {
        iTween.RotateTo(GameObject.Find("SS-Bowl-lemon"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "lemon_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// Lemon timeline: 0.5 s lemon-juice shrinks, 0.6 s L_lemon grows, 1.2 s particles and liquid
    /// sound stop, 2.2 s upright, 2.7 s bowl leaves.
    /// </summary>
    IEnumerator lemon_parti_Play()
    {
        GameObject.Find("liquid_S").GetComponent<AudioSource>().Play();
        GameObject.Find("lemon_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);

        iTween.ScaleTo(GameObject.Find("lemon-juice"), iTween.Hash("x", 0f, "y", 0f));
        yield return new WaitForSeconds(0.1f);

        iTween.ScaleTo(GameObject.Find("L_lemon"), iTween.Hash("x", 1f, "y", 1f));
        yield return new WaitForSeconds(0.6f);
        GameObject.Find("lemon_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("liquid_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("SS-Bowl-lemon"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);
        // Completion hands off to Calling_AppleBowl.
        iTween.MoveTo(GameObject.Find("SS-Bowl-lemon"), iTween.Hash("x", -7.444f, "y", 0.11444f, "OnComplete", "Calling_AppleBowl", "OnCompleteTarget", this.gameObject));

    }

    void Calling_AppleBowl()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        // The apple bowl uses the AS- prefix, unlike the SS- bowls, so the lookups must match that
        // name exactly.
        iTween.MoveTo(GameObject.Find("AS-Bowl-Apple"), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        iTween.ScaleTo(GameObject.Find("hand_A"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
        GameObject.Find("AS-Bowl-Apple").AddComponent<Drag>();
    }

    public void Apple_Rotation()
    {
        iTween.RotateTo(GameObject.Find("AS-Bowl-Apple"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Apple_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// The apple pour waits a full second before swapping L_Apple and Apple, longer than any other
    /// ingredient.
    /// </summary>
    IEnumerator Apple_parti_Play()
    {
        GameObject.Find("appleDroping_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Apple_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(GameObject.Find("L_Apple"), iTween.Hash("x", 1f, "y", 1f));
        iTween.ScaleTo(GameObject.Find("Apple"), iTween.Hash("x", 0f, "y", 0f));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Apple_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("appleDroping_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("AS-Bowl-Apple"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);
        // Completion calls B_BowlCalling, which ends the ingredient chain.
        iTween.MoveTo(GameObject.Find("AS-Bowl-Apple"), iTween.Hash("x", -7.444f, "y", 0.11444f, "OnComplete", "B_BowlCalling", "OnCompleteTarget", this.gameObject));

    }

    /// <summary>
    /// Final step with no further callback: the mixing bowl moves in, and after 0.5 s the mixer
    /// moves in and becomes draggable.
    /// </summary>
    IEnumerator B_BowlCalling()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("B-Bowl"), iTween.Hash("x", 0.06109384f, "y", -0.9070442f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("mixer_full"), iTween.Hash("x", 2.765093f, "y", -0.1682137f));
        GameObject.Find("mixer_full").AddComponent<Drag>();
    }

    /// <summary>
    /// Nothing in this class calls this; it plays the click sound and waits 0.5 s before loading
    /// Scene3.
    /// </summary>
    IEnumerator next_Btn()
    {
        GameObject.Find("button_clickS").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        print("Next button");
        // Application.LoadLevel loads by scene name, so Scene3 must be in the build's scene list.
        Application.LoadLevel("Scene3");
    }

    IEnumerator Back_Fun()
    {
        Debug.Log("Go to the Previous Page ");
        // The interstitial is requested before the one second wait, giving it time to appear
        // before the scene changes.
        AdsHandler.Instance.ShowIntestitial();
        yield return new WaitForSeconds(1f);
        // A value of 1 returns to the pie choice in Scene1; any other value goes to Blueberry_Scene.
        if (GameManager.Instance.Selection_Of_MainMenu == 1)
        {
            Debug.Log("Apple");
            // A further 0.1 s pause on each branch adds up to 1.1 s in all before the load.
            yield return new WaitForSeconds(0.1f);
            Application.LoadLevel("Scene1");
        }
        else
        {
            yield return new WaitForSeconds(0.1f);
            // Any selection other than 1, including 0 or an unset value, goes here.
            Application.LoadLevel("Blueberry_Scene");
        }
    }
}
