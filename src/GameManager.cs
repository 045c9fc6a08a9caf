/*
 * Keeps game-wide state in static fields: Awake records the instance and loads the coin total from
 * the PlayerPrefs key Coins, 0 when absent, and StartLevel sets the state to START before calling
 * Gamestart on the first active UIController.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public static int totalPoints;
    public static GAMESTATE gameState;
    public static bool sound;
    public static string UserName, UserID;
    public static Sprite UserImage;
    public GameObject LevelCompletePanel;
    public int LevelIndex { get; private set; }

    private void Awake()
    {
        instance = this;
        totalPoints = PlayerPrefs.GetInt("Coins");
    }

    public void SetIndex(int index)
    {
        LevelIndex = index;
    }

    public void StartLevel()
    {
        gameState = GAMESTATE.START;
        FindObjectOfType<UIController>().Gamestart();
    }
}
