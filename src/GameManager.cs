/*
 * Holds shared game state in one lazily created instance; the private constructor makes every
 * caller go through Instance, which builds the object on first access.
 */
using UnityEngine;

public class GameManager // Singleton GameManager
{
    #region Instance

    private static GameManager instance;

    private GameManager()
    {
    }

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
             
            }

            return instance;
        }
    }

    #endregion

    public int Selection_Of_MainMenu = 1;
    public int drink_selection = 5;
    public int bg_selection = 1;

    /// <summary>
    /// Written at press by Drag2 and Drag3 and read back by Drag3 on release.
    /// </summary>
    public Vector3 Position;
    public int count;
    public Vector3 is_Old_Pos;
    public bool b_isAnimPlay;
    public int time;
    public bool Is_Open;

    public int crust_selection =1;
    public int Ring_Selection;

    public int syrup_selection ;
    public int fruit_selection;
    public bool b_isSyrupSelected;
    public bool b_isFruitSelected;
    public bool oven_is;
}
