/*
 * Drives a fixed pie-filling sequence in which bowls slide in, tip over, play a particle pour with
 * sound, tip back and slide off, each step starting the next. Start prepares the flour bowl. Each
 * *_Rotation method tips its bowl and names its pour coroutine as the iTween completion callback.
 * Each pour coroutine ends with a MoveTo whose completion callback calls the next Calling_*
 * method, so the order is flour, then one fruit branch, then sugar, cinnamon and lemon, and
 * finally the mixing bowl and mixer. The fruit branch is picked from
 * GameManager.Instance.Selection_Of_MainMenu, and scene objects are looked up by name at each
 * step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class blueberryScene_script : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    
    {
        // Sets the five particle renderers named here to sorting order 12, so they draw above any
        // sprite with a lower order.
        GameObject.Find("flour_particle").GetComponent<Renderer>().sortingOrder = 12;
        GameObject.Find("sugar_particle").GetComponent<Renderer>().sortingOrder = 12;
        GameObject.Find("lemon_particle").GetComponent<Renderer>().sortingOrder = 12;
        GameObject.Find("cinnamon_particle").GetComponent<Renderer>().sortingOrder =12;

        GameObject.Find("blueberry_particle").GetComponent<Renderer>().sortingOrder = 12;

        // Shows the pointer hand on the flour bowl and, through a looping scale to 0.9 with a 0.5
        // s delay, makes it pulse until Flour_Rotation blanks Hand_BB.
        GameObject.Find("hand_F").GetComponent<tk2dSprite>().SetSprite("hand1");
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("hand_F"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));

        // Only the flour bowl gets a blueberry_Drag at startup; each later bowl gets its drag
        // component when the step before it runs.
        GameObject.Find("SS-Bowl-Flour").AddComponent<blueberry_Drag>();

        GameManager.Instance.b_isAnimPlay = true;
    }

	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Tips the flour bowl to 60 degrees in 0.2 s; when that rotation ends, iTween calls
    /// Flour_parti_Play by name on this object.
    /// </summary>
    public void Flour_Rotation()
    {
        
        iTween.RotateTo(GameObject.Find("SS-Bowl-Flour"), iTween.Hash("z", 60f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Flour_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// Runs the flour pour over about 4.5 s: particles and sound start, L_flour grows, Flour
    /// shrinks, then the bowl rights itself and slides off.
    /// </summary>
    IEnumerator Flour_parti_Play()
    {
        GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Play();

        GameObject.Find("flour_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);
        // L_flour is scaled to 0.5 and then, half a second later, to 1, while Flour shrinks to
        // zero, which reads as flour moving from the bowl into the target.
        iTween.ScaleTo(GameObject.Find("L_flour"), iTween.Hash("x", 0.5f, "y", 0.5f));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("L_flour"), iTween.Hash("x", 1f, "y", 1f));
        iTween.ScaleTo(GameObject.Find("Flour"), iTween.Hash("x",0f, "y", 0f));
        yield return new WaitForSeconds(1f);
        GameObject.Find("flour_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Stop();

        yield return new WaitForSeconds(1f);

        // Waits a further second after stopping the pour so the last particles can settle before
        // the bowl rotates back to 0.
        iTween.RotateTo(GameObject.Find("SS-Bowl-Flour"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);

        // The off-screen point (-7.444, 0.11444) is the exit position every bowl uses; the
        // completion callback hands control to the fruit step.
        iTween.MoveTo(GameObject.Find("SS-Bowl-Flour"), iTween.Hash("x", -7.444, "y", 0.11444, "OnComplete", "Calling_FruitBowl", "OnCompleteTarget", this.gameObject));
    }

    /// <summary>
    /// Plays the calling sound and picks the fruit bowl from the main-menu selection.
    /// </summary>
    void Calling_FruitBowl()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();

        switch (GameManager.Instance.Selection_Of_MainMenu)
        {
            // Selection 1 only prints and starts no bowl, so the chain stops here; a value outside
            // 1 to 5 matches no case and also stops it.
            case 1:
                print("case 1");
                break;
            case 2:
               
                Calling_blueberryBowl();
                break;
            case 3:
               
                Calling_cherryPieBowl();
                break;
            case 4:
               
                Calling_MangoPieBowl();
                break;
            case 5:
               
                Calling_StrawberryPieBowl();
                break;



        }



    }



    /// <summary>
    /// Moves the blueberry bowl to the working spot (2.097, -1.003), the same point every incoming
    /// bowl uses, pulses hand_A and makes the bowl draggable.
    /// </summary>
    void Calling_blueberryBowl()
    {
        iTween.MoveTo(GameObject.Find("AS-Bowl-blueberry"), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        iTween.ScaleTo(GameObject.Find("hand_A"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));

        GameObject.Find("AS-Bowl-blueberry").AddComponent<blueberry_Drag>();
    }


    /// <summary>
    /// Tips the blueberry bowl to 50 degrees and blanks both Hand_BB and hand_A, then chains to
    /// blueberry_parti_Play.
    /// </summary>
    public void blueberry_Rotation()
    {
        iTween.RotateTo(GameObject.Find("AS-Bowl-blueberry"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "blueberry_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
        GameObject.Find("hand_A").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }


    /// <summary>
    /// Fills the targets bb1 to bb18 three at a time, pausing 0.7 s after every third, for six
    /// pauses and 4.2 s in all.
    /// </summary>
    IEnumerator blueberry_parti_Play()
    {
        GameObject.Find("Droping_S").GetComponent<AudioSource>().Play();
        GameObject.Find("blueberry_particle").GetComponent<ParticleSystem>().Play();

        int x = 1;
        for (int i = 1; i <= 18; i++)
        {
            // Each step blanks source sprite b{i} and shows a blueberry on bb{i}, so b1 to b18 and
            // bb1 to bb18 must all exist in the scene or GameObject.Find returns null.
            GameObject.Find("b" + i.ToString()).GetComponent<tk2dSprite>().SetSprite("Empty_Obj");

            GameObject.Find("bb" + i.ToString()).GetComponent<tk2dSprite>().SetSprite("b" + x);
            // x cycles through 1, 2 and 3. For i=1 it uses b1 and becomes 2, for i=3 it uses b3,
            // reaches 4 and is reset to 1, so i=4 uses b1 again.
            x++;
            if (x >= 4)
            {
                x = 1;
            }
            if (i % 3 == 0)
            {
                yield return new WaitForSeconds(0.7f);
            }
        }

        GameObject.Find("blueberry_particle").GetComponent<ParticleSystem>().Stop();

        GameObject.Find("Droping_S").GetComponent<AudioSource>().Stop();


        yield return new WaitForSeconds(1f);

        iTween.RotateTo(GameObject.Find("AS-Bowl-blueberry"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);

        // Same exit move as the flour bowl, but its completion goes to Calling_SugarBowl.
        iTween.MoveTo(GameObject.Find("AS-Bowl-blueberry"), iTween.Hash("x", -7.444, "y", 0.11444, "OnComplete", "Calling_SugarBowl", "OnCompleteTarget", this.gameObject));

        // The drag component is added to the sugar bowl while this bowl is still sliding away, so
        // the sugar bowl can already be dragged as it moves in.
        GameObject.Find("SS-Bowl-sugar").AddComponent<blueberry_Drag>();
        }




    // For cherry  >>>

    void Calling_cherryPieBowl()
    {
        // The cherry version of Calling_blueberryBowl, using hand_AC and its own bowl.
        iTween.MoveTo(GameObject.Find("AS-Bowl-cherryPie"), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        iTween.ScaleTo(GameObject.Find("hand_AC"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));

        GameObject.Find("AS-Bowl-cherryPie").AddComponent<blueberry_Drag>();
    }


    /// <summary>
    /// Tips the cherry bowl to 50 degrees, hides Hand_BB and chains to cherryPie_parti_Play.
    /// </summary>
    public void cherryPie_Rotation()
    {
        iTween.RotateTo(GameObject.Find("AS-Bowl-cherryPie"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "cherryPie_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// Waits 0.2 s before starting particles and sound, then fills bb1 to bb18 with the single
    /// cherry sprite at the same three-per-0.7 s pace as the blueberry pour.
    /// </summary>
    IEnumerator cherryPie_parti_Play()
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("cherryPie_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Droping_S").GetComponent<AudioSource>().Play();
        for (int i = 1; i <= 18; i++)
        {
            // The cherry sources are c1 to c18, blanked one for one as bb{i} is filled.
            GameObject.Find("c" + i.ToString()).GetComponent<tk2dSprite>().SetSprite("Empty_Obj");

            GameObject.Find("bb" + i.ToString()).GetComponent<tk2dSprite>().SetSprite("cherry");
           
            if (i % 3 == 0)
            {
                yield return new WaitForSeconds(0.7f);
            }
        }

        GameObject.Find("cherryPie_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Droping_S").GetComponent<AudioSource>().Stop();


        yield return new WaitForSeconds(1f);

        iTween.RotateTo(GameObject.Find("AS-Bowl-cherryPie"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);

        // Exits and chains to Calling_SugarBowl exactly as the blueberry branch does, then arms
        // the sugar bowl.
        iTween.MoveTo(GameObject.Find("AS-Bowl-cherryPie"), iTween.Hash("x", -7.444, "y", 0.11444, "OnComplete", "Calling_SugarBowl", "OnCompleteTarget", this.gameObject));

        GameObject.Find("SS-Bowl-sugar").AddComponent<blueberry_Drag>();

    }


    // For Mango >>


    void Calling_MangoPieBowl()
    {
        // The mango version of the incoming-bowl step, pulsing hand_AM.
        iTween.MoveTo(GameObject.Find("AS-Bowl-mango"), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        iTween.ScaleTo(GameObject.Find("hand_AM"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));

        GameObject.Find("AS-Bowl-mango").AddComponent<blueberry_Drag>();
    }


    /// <summary>
    /// Tips the mango bowl to 50 degrees, hides Hand_BB and chains to MangoPie_parti_Play.
    /// </summary>
    public void MangoPie_Rotation()
    {
        iTween.RotateTo(GameObject.Find("AS-Bowl-mango"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "MangoPie_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// Works like the cherry pour, but with sources m1 to m18 and the mango sprite.
    /// </summary>
    IEnumerator MangoPie_parti_Play()
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("mango_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Droping_S").GetComponent<AudioSource>().Play();
        for (int i = 1; i <= 18; i++)
        {
            GameObject.Find("m" + i.ToString()).GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
           
            // Squeezes each bb{i} to x 0.3 with y 1 before showing the mango sprite. Assigning a
            // Vector2 to localScale sets z to 0.
            GameObject.Find("bb"+i.ToString()).transform.localScale= new Vector2(0.3f, 1f);
            
            GameObject.Find("bb" + i.ToString()).GetComponent<tk2dSprite>().SetSprite("mango");
            if (i % 3 == 0)
            {
                yield return new WaitForSeconds(0.7f);
            }
        }

        GameObject.Find("mango_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Droping_S").GetComponent<AudioSource>().Stop();


        yield return new WaitForSeconds(1f);

        iTween.RotateTo(GameObject.Find("AS-Bowl-mango"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);

        // Exits to Calling_SugarBowl like the other fruit branches.
        iTween.MoveTo(GameObject.Find("AS-Bowl-mango"), iTween.Hash("x", -7.444, "y", 0.11444, "OnComplete", "Calling_SugarBowl", "OnCompleteTarget", this.gameObject));

        GameObject.Find("SS-Bowl-sugar").AddComponent<blueberry_Drag>();

    }




    // For strawberry  >>

    void Calling_StrawberryPieBowl()
    {
        // Strawberry moves in and becomes draggable like the other fruits, but no hand is pulsed
        // for it.
        iTween.MoveTo(GameObject.Find("AS-Bowl-strawberry"), iTween.Hash("x", 2.097002f, "y", -1.003023f));

        GameObject.Find("AS-Bowl-strawberry").AddComponent<blueberry_Drag>();
    }


    /// <summary>
    /// Tips the strawberry bowl to 50 degrees, hides Hand_BB and chains to
    /// StrawberryPie_parti_Play.
    /// </summary>
    public void StrawberryPie_Rotation()
    {
        iTween.RotateTo(GameObject.Find("AS-Bowl-strawberry"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "StrawberryPie_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// Works like the cherry pour, with sources s1 to s18, and alternates two half-strawberry
    /// sprites on the targets.
    /// </summary>
    IEnumerator StrawberryPie_parti_Play()
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("strawberry_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Droping_S").GetComponent<AudioSource>().Play();
        int x = 1;
        for (int i = 1; i <= 18; i++)
        {
            GameObject.Find("s" + i.ToString()).GetComponent<tk2dSprite>().SetSprite("Empty_Obj");

            // Scales each target to (0.35, 0.3), with z set to 0 by the Vector2 conversion, before
            // changing its sprite.
            GameObject.Find("bb" + i.ToString()).transform.localScale = new Vector2(0.35f, 0.3f);
            GameObject.Find("bb" + i.ToString()).GetComponent<tk2dSprite>().SetSprite("strawberry-half"+x);
            x++;
            // x only takes 1 and 2, so odd i gets strawberry-half1 and even i gets
            // strawberry-half2.
            if(x>2)
            {
                x = 1;
            }
            if (i % 3 == 0)
            {
                yield return new WaitForSeconds(0.7f);
            }
        }

        GameObject.Find("strawberry_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Droping_S").GetComponent<AudioSource>().Stop();


        yield return new WaitForSeconds(1f);

        iTween.RotateTo(GameObject.Find("AS-Bowl-strawberry"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);

        // Exits to Calling_SugarBowl like the other fruit branches.
        iTween.MoveTo(GameObject.Find("AS-Bowl-strawberry"), iTween.Hash("x", -7.444, "y", 0.11444, "OnComplete", "Calling_SugarBowl", "OnCompleteTarget", this.gameObject));

        GameObject.Find("SS-Bowl-sugar").AddComponent<blueberry_Drag>();

    }



    /// <summary>
    /// Reached from any of the four fruit branches. It brings the sugar bowl to the working spot
    /// and starts the pulsing hand_S pointer.
    /// </summary>
    void Calling_SugarBowl()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("SS-Bowl-sugar"), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        GameObject.Find("hand_S").GetComponent<tk2dSprite>().SetSprite("hand1");
        iTween.ScaleTo(GameObject.Find("hand_S"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
    }


    /// <summary>
    /// Tips the sugar bowl to 50 degrees and chains to sugar_parti_Play. Only Hand_BB is blanked
    /// here; hand_S keeps its sprite.
    /// </summary>
    public void Sugar_Rotation()
    {
        iTween.RotateTo(GameObject.Find("SS-Bowl-sugar"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "sugar_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// Shorter than the flour pour: L_sugar grows and sugar shrinks after 0.5 s, and the particles
    /// stop only 0.1 s later.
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

        // Exits and chains to Calling_CinnamonBowl, and the next line arms the cinnamon bowl while
        // this one is still leaving.
        iTween.MoveTo(GameObject.Find("SS-Bowl-sugar"), iTween.Hash("x", -7.444f, "y", 0.11444f, "OnComplete", "Calling_CinnamonBowl", "OnCompleteTarget", this.gameObject));

        GameObject.Find("SS-Bowl-cinnamon").AddComponent<blueberry_Drag>();
    }

    /// <summary>
    /// Same pattern as Calling_SugarBowl, for the cinnamon bowl and hand_C.
    /// </summary>
    void Calling_CinnamonBowl()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("SS-Bowl-cinnamon"), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        GameObject.Find("hand_C").GetComponent<tk2dSprite>().SetSprite("hand1");
        iTween.ScaleTo(GameObject.Find("hand_C"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
    }


    /// <summary>
    /// Tips the cinnamon bowl to 50 degrees, hides Hand_BB and chains to cinnamon_parti_Play.
    /// </summary>
    public void Cinnamon_Rotation()
    {
        iTween.RotateTo(GameObject.Find("SS-Bowl-cinnamon"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "cinnamon_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// Reuses the Flour_Sound source for the cinnamon pour and stops particles and sound 0.2 s
    /// after the transfer scaling starts.
    /// </summary>
    IEnumerator cinnamon_parti_Play()
    {
        GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Play();
        GameObject.Find("cinnamon_particle").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("L_cinnamon"), iTween.Hash("x", 1f, "y", 1f));
        iTween.ScaleTo(GameObject.Find("cinnamon"), iTween.Hash("x", 0f, "y", 0f));
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("cinnamon_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Stop();

        yield return new WaitForSeconds(1f);

        iTween.RotateTo(GameObject.Find("SS-Bowl-cinnamon"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);

        // Exits and chains to Calling_LemonBowl, arming the lemon bowl right away.
        iTween.MoveTo(GameObject.Find("SS-Bowl-cinnamon"), iTween.Hash("x", -7.444f, "y", 0.11444f, "OnComplete", "Calling_LemonBowl", "OnCompleteTarget", this.gameObject));

        GameObject.Find("SS-Bowl-lemon").AddComponent<blueberry_Drag>();
    }


    /// <summary>
    /// Same pattern as the sugar and cinnamon steps, for the lemon bowl and hand_L.
    /// </summary>
    void Calling_LemonBowl()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("SS-Bowl-lemon"), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        GameObject.Find("hand_L").GetComponent<tk2dSprite>().SetSprite("hand1");
        iTween.ScaleTo(GameObject.Find("hand_L"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
    }


    /// <summary>
    /// Tips the lemon bowl to 50 degrees, hides Hand_BB and chains to lemon_parti_Play.
    /// </summary>
    public void Lemon_Rotation()
    {
        iTween.RotateTo(GameObject.Find("SS-Bowl-lemon"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "lemon_parti_Play", "oncompletetarget", this.gameObject));
        GameObject.Find("Hand_BB").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
    }

    /// <summary>
    /// The liquid pour uses liquid_S and runs 0.6 s after lemon-juice shrinks and L_lemon grows,
    /// the longest gap of the three small ingredients.
    /// </summary>
    IEnumerator lemon_parti_Play()
    {
        GameObject.Find("liquid_S").GetComponent<AudioSource>().Play();
        GameObject.Find("lemon_particle").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("lemon-juice"), iTween.Hash("x", 0f, "y", 0f));
        iTween.ScaleTo(GameObject.Find("L_lemon"), iTween.Hash("x", 1f, "y", 1f));
        yield return new WaitForSeconds(0.6f);
        GameObject.Find("lemon_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("liquid_S").GetComponent<AudioSource>().Stop();


        yield return new WaitForSeconds(1f);

        iTween.RotateTo(GameObject.Find("SS-Bowl-lemon"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);

        // The last ingredient exit, which chains to B_BowlCalling instead of another bowl.
        iTween.MoveTo(GameObject.Find("SS-Bowl-lemon"), iTween.Hash("x", -7.444f, "y", 0.11444f, "OnComplete", "B_BowlCalling", "OnCompleteTarget", this.gameObject));
    }

    /// <summary>
    /// Ends the ingredient chain: it brings in B-Bowl, waits half a second, brings in the mixer and
    /// gives it a blueberry_Drag. Nothing later in this class runs after it.
    /// </summary>
    IEnumerator B_BowlCalling()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("B-Bowl"), iTween.Hash("x", 0.06109384f, "y", -0.9070442f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("mixer_full"), iTween.Hash("x", 3.165553f, "y", 0.2451649f));
        GameObject.Find("mixer_full").AddComponent<blueberry_Drag>();
    }

    /// <summary>
    /// Plays the click sound and waits 0.5 s, long enough to hear it, before loading Scene3 with
    /// the old Application.LoadLevel API.
    /// </summary>
    IEnumerator next_Btn()
    {
        GameObject.Find("button_clickS").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        print("Next button");

        Application.LoadLevel("Scene3");

    }
    /// <summary>
    /// Requests an ad through AdsHandler and waits 1 s. Both selection branches then wait another
    /// 0.1 s and load Scene1, so the result is the same for every selection.
    /// </summary>
    IEnumerator Back_Fun()
    {
        Debug.Log("Go to the Previous Page ");
        AdsHandler.Instance.ShowChartbost();
        yield return new WaitForSeconds(1f);
        if (GameManager.Instance.Selection_Of_MainMenu == 1)

        {
            yield return new WaitForSeconds(0.1f);
            Application.LoadLevel("Scene1");
        }
        else
        {
            yield return new WaitForSeconds(0.1f);

            Application.LoadLevel("Scene1");
        }

    }
}
