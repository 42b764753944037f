using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Filling step: the chosen pie's bowl is brought in and made draggable; Drag3 drops it on the
/// crust and calls its _Rotation method here, the bowl pours and leaves, and its exit makes the
/// cut strips P_2 to P_12 draggable. Drag3 counts each strip laid on the plate.
/// </summary>
public class Scene4Script : MonoBehaviour
{
    // The bowl that is poured; the five bowls differ only by name.
    string bowl;
    bool b_isNext;

    // Use this for initialization
    void Start()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        // Nothing else resets the strip count, so a second game would start counted.
        GameManager.Instance.count = 0;

        switch (GameManager.Instance.Selection_Of_MainMenu)
        {
            case 1:
                bowl = "apple_bowl";
                break;
            case 2:
                bowl = "blueberry_bowl";
                break;
            case 3:
                bowl = "cherrypie_bowl";
                break;
            case 4:
                bowl = "mango_bowl";
                break;
            case 5:
                bowl = "strawberry_bowl";
                break;
        }

        iTween.MoveTo(GameObject.Find(bowl), iTween.Hash("x", 2.097002f, "y", -1.003023f));
        GameObject.Find(bowl).AddComponent<Drag3>();
        // Drag3 blanks the hint hand once the bowl is dragged.
        iTween.ScaleTo(GameObject.Find("Hand_1"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
    }

    public void AppleBowl_Rotation()
    {
        Bowl_Rotation("apple_bowl");
    }

    public void BlueberryBowl_Rotation()
    {
        Bowl_Rotation("blueberry_bowl");
    }

    public void CherryBowl_Rotation()
    {
        Bowl_Rotation("cherrypie_bowl");
    }

    public void MangoBowl_Rotation()
    {
        Bowl_Rotation("mango_bowl");
    }

    public void StrawberryBowl_Rotation()
    {
        Bowl_Rotation("strawberry_bowl");
    }

    /// <summary>
    /// Tips the dropped bowl; the tween's oncomplete starts the pour coroutine on this object.
    /// </summary>
    void Bowl_Rotation(string name)
    {
        bowl = name;
        iTween.RotateTo(GameObject.Find(bowl), iTween.Hash("z", 50f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Filling_parti_Play", "oncompletetarget", this.gameObject));
    }

    IEnumerator Filling_parti_Play()
    {
        GameObject.Find("filling_S").GetComponent<AudioSource>().Play();
        GameObject.Find("filling_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("L_filling"), iTween.Hash("x", 1f, "y", 1f));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("filling_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("filling_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find(bowl), iTween.Hash("z", 0f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find(bowl), iTween.Hash("x", -7.444f, "y", 0.11444f, "OnComplete", "Calling_Strips", "OnCompleteTarget", this.gameObject));
    }

    /// <summary>
    /// The emptied bowl has left: the strips become draggable onto the plate.
    /// </summary>
    void Calling_Strips()
    {
        GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
        for (int c = 2; c <= 12; c++)
        {
            GameObject.Find("P_" + c).AddComponent<Drag3>();
        }
        iTween.ScaleTo(GameObject.Find("Hand_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
    }

    void Update()
    {
        // Eleven strips on the plate bring in the next button, once.
        if (GameManager.Instance.count == 11 && !b_isNext)
        {
            b_isNext = true;
            GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("next_btn"), iTween.Hash("x", 4.106432f, "y", -2.091956f));
        }
    }

    /// <summary>
    /// The half-second wait lets the click sound play before the scene is replaced.
    /// </summary>
    IEnumerator next_Btn()
    {
        GameObject.Find("button_clickS").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        print("Next button");
        Application.LoadLevel("Scene5");
    }
}
