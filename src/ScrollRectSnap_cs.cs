/*
 * Runs a looping, snapping button carousel. Each frame it measures every button's horizontal
 * distance from the center marker, moves any button more than 1000 units away to the other end of
 * the row, and picks the nearest button. Unless a drag is flagged, it then eases the panel toward
 * that button. StartDrag and EndDrag set the flag, and Main_Menu records a choice in GameManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScrollRectSnap_cs : MonoBehaviour {

    public RectTransform panel;
    public Button[] bttn;
    public RectTransform center;
    public float[] distance;
    public float[] distReposition;

    public int StartButton = 1;
    private bool dragging = false;
    private int bttnDistance;
    private int minButtonNum;
    private int bttnLength;

    void Start () {
        bttnLength = bttn.Length;
        distance = new float[bttnLength];
        distReposition = new float[bttnLength];

        // Spacing is taken from the first two buttons, so at least two evenly spaced buttons are
        // needed; with fewer, the index 1 access throws.
        bttnDistance = (int)Mathf.Abs(bttn[1].GetComponent<RectTransform>().anchoredPosition.x - bttn[0].GetComponent<RectTransform>().anchoredPosition.x);
        
        // The start offset is one spacing per step, so StartButton 3 with buttons 300 apart gives
        // x = -600.
        panel.anchoredPosition = new Vector2(((StartButton-1)*-bttnDistance), 0f);
    }

    void Update () {
 
        for (int i = 0; i < bttn.Length; i++) {
            distReposition[i] = center.GetComponent<RectTransform>().position.x - bttn[i].GetComponent<RectTransform>().position.x;
            distance[i] = Mathf.Abs(distReposition[i]);

            if (distReposition[i] > 1000) {
                float curX = bttn[i].GetComponent<RectTransform>().anchoredPosition.x;
                float curY = bttn[i].GetComponent<RectTransform>().anchoredPosition.y;

                // Wrapping shifts a button by the full row width; for example, 5 buttons spaced
                // 300 apart move by 1500.
                Vector2 newAnchoredPos = new Vector2(curX + (bttnLength * bttnDistance), curY);
                bttn[i].GetComponent<RectTransform>().anchoredPosition = newAnchoredPos;
            }

            if (distReposition[i] < -1000) {
                float curX = bttn[i].GetComponent<RectTransform>().anchoredPosition.x;
                float curY = bttn[i].GetComponent<RectTransform>().anchoredPosition.y;

                Vector2 newAnchoredPos = new Vector2(curX - (bttnLength * bttnDistance), curY);
                bttn[i].GetComponent<RectTransform>().anchoredPosition = newAnchoredPos;
            }
        }

        float minDistance = Mathf.Min(distance);

        for (int a = 0; a < bttn.Length; a++) {
            // When distances tie, the last matching index wins, since the loop does not stop at
            // the first match.
            if (minDistance == distance[a]) {
                minButtonNum = a;
            }
        }
      
      if (!dragging)
        LerpToBttn(-bttn[minButtonNum].GetComponent<RectTransform>().anchoredPosition.x);
    }

    void LerpToBttn(float position) {
        // Lerp with t = deltaTime × 10 closes a fixed share of the gap each frame, about a sixth
        // at 60 fps, so the panel eases in; Mathf.Lerp clamps t at 1 for long frames.
        float newX = Mathf.Lerp(panel.anchoredPosition.x, position, Time.deltaTime * 10f);
        Vector2 newPosition = new Vector2(newX, panel.anchoredPosition.y);

        panel.anchoredPosition = newPosition;
    }
    
       public void StartDrag()
    {
        dragging = true;
    }

    public void EndDrag()
    {
        dragging = false;
    }
    public void Main_Menu(int click)
    {
       GameManager.Instance.Selection_Of_MainMenu = click;
        if(click==1)
        {
            Debug.Log("Apple");
        }
        else if(click==2)
        {
            Debug.Log("blue-berry");
        }
        else if(click==3)
        {
            Debug.Log("strawberry");
        }
    }
   
}
