/*
 * Caches the shared game data and its pet when the object wakes, clears the ads manager's
 * mini-game flag on start, and can quit the application.
 */
using UnityEngine;

public class MainGameManager : MonoBehaviour
{
    [HideInInspector]
    public GameData gameData;

    [HideInInspector]
    public Pet pet;

    public bool isInitialize;

    void Awake()
    {
        gameData = GameData.instance;
        // GameData.instance must already be set when this Awake runs, or reading its pet throws a
        // NullReferenceException.
        pet = gameData.pet;
    }

    void Start()
    {
        AdsManager.instance.inMiniGame = false;
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
