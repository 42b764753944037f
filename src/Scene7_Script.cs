/*
 * Runs a scene where the player picks an ingredient and then taps inside a fixed rectangle of the
 * world to place a copy of it. T_Ing_Select stores the choice in the shared GameManager instance
 * and starts a pulsing hand hint. Update reads that state each frame, spawns the chosen prefab at
 * the tap point under "apple-pie", and, when a physics ray hits a collider, plays a sound and
 * moves the next button into view. Coroutines handle pause, resume and scene changes, each waiting
 * briefly first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scene7_Script : MonoBehaviour {

  /// <summary>
  /// Prefabs indexed by fruit_selection minus one.
  /// </summary>
  public GameObject[] fruit_Item;
  private Vector2 tapPosition;

  public GameObject[] panel;

  // Use this for initialization
  void Start () {
    // Clearing the shared choice means no tap spawns anything until T_Ing_Select stores a value
    // above zero.
    GameManager.Instance.fruit_selection = 0;
    GameManager.Instance.b_isFruitSelected = false;
  }

  /// <summary>
  /// c_select is one-based; passing 0 leaves taps without effect.
  /// </summary>
  public void T_Ing_Select(int c_select){
    GameObject.Find("click_S").GetComponent<AudioSource>().Play();
    GameObject.Find("hand").transform.position = new Vector2(1.692272f,1.731486f);
    // The loop never stops here; after a tap Update only moves the hand to (6,7).
    iTween.ScaleTo(GameObject.Find("hand"),iTween.Hash("scale",new Vector3(0.9f,0.9f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",0.5f));
    GameManager.Instance.fruit_selection = c_select;
    GameManager.Instance.b_isFruitSelected = true;
  }

  // Update is called once per frame
  void Update () {
    if(Input.GetKeyDown(KeyCode.Escape)){
      // Loads the scene whose build index is one below the current one.
      Application.LoadLevel(Application.loadedLevel - 1);
    }

    RaycastHit hit;
    Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
    // Only x and y of the ray origin are kept, so spawned items sit at z 0.
    tapPosition = new Vector2(ray.origin.x, ray.origin.y);

    if (Input.GetMouseButtonDown(0)) {
      // Together these checks accept taps with x in (-1.95, 1.99) and y in (-1.46, 2.17); a tap at
      // (0, 0) passes.
      if(ray.origin.x < 1.99f){
        if(ray.origin.x > -1.95f){
          if(ray.origin.y < 2.17f){
            if(ray.origin.y > -1.46f && GameManager.Instance.fruit_selection > 0){
              // fruit_selection must be between 1 and fruit_Item.Length; for example, 3 spawns
              // fruit_Item[2].
              var fruitItem = Instantiate(fruit_Item[GameManager.Instance.fruit_selection - 1],tapPosition,Quaternion.identity)as GameObject;
              fruitItem.transform.SetParent(GameObject.Find ("apple-pie").transform);
              GameObject.Find("hand").transform.position = new Vector2(6,7);
              Debug.Log("React Start");

              // The item is already spawned whether or not this ray, limited to 100 units, hits
              // anything.
              if (Physics.Raycast(ray, out hit, 100.0f) && GameManager.Instance.b_isFruitSelected) {
                if(hit.collider.transform.tag == "fruit" && hit.collider.transform.tag == "Syrup"){
                  Debug.Log("React 2");
                }else{
                  GameObject.Find("calling_Obj").GetComponent<AudioSource>().Play();
                  fruitItem.transform.SetParent(GameObject.Find ("apple-pie").transform);
                  GameObject.Find("next_btn").transform.position = new Vector2(3.824189f,1.48f);
                  Debug.Log("React 3");
                }
              }
            }
          }
        }
      }
    }
  }

  IEnumerator next() {
    GameObject.Find("button_clickS").GetComponent<AudioSource>().Play();
    // The click sound has 0.5 s to play before Scene8 loads.
    yield return new WaitForSeconds(0.5f);
    Application.LoadLevel("Scene8");
  }

  void Paused_Fun(){
    Debug.Log("Paused Fun Activate");
    // P_Bg grows to full size after a 0.5 s delay while the two buttons swap which one is enabled.
    iTween.ScaleTo(GameObject.Find("P_Bg"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easeType",iTween.EaseType.easeOutBack,"delay",0.5f));
    GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
    GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
    panel[0].transform.localPosition = new Vector2(0f,-500f);
    AdsHandler.Instance.ShowUnityAd();
  }
  IEnumerator Resume_Fun(){
    Debug.Log("Resume Fun Activate");
    // Resume mirrors Paused_Fun, and the 0.5 s wait matches the tween time before panel[0] returns
    // to y -250.
    iTween.ScaleTo(GameObject.Find("P_Bg"),iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.5f,"easeType",iTween.EaseType.easeInBack,"delay",0f));
    GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
    GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
    yield return new WaitForSeconds(0.5f);
    panel[0].transform.localPosition = new Vector2(0f,-250f);
  }
  IEnumerator Home_Fun(){
    Debug.Log("Go to the Home Screen (MainMenu)");
    yield return new WaitForSeconds(1f);
    Destroy(GameObject.Find("apple-pie"));
    Application.LoadLevel("Main_Menu");
  }

  IEnumerator Back_Fun(){
    Debug.Log("Go to the Previous Page ");
    AdsHandler.Instance.ShowChartbost();
    yield return new WaitForSeconds(1f);
    Application.LoadLevel(Application.loadedLevel - 1);
  }

  IEnumerator Restart_Fun(){
    AdsHandler.Instance.ShowChartbost();
    Debug.Log("Reload the Current Scene ");
    yield return new WaitForSeconds(1f);
    // Destroying "apple-pie" first removes it and its spawned children before the reload.
    Destroy(GameObject.Find("apple-pie"));
    Application.LoadLevel(Application.loadedLevel);
  }
}
