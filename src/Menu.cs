/*
 * Holds a singleton Menu whose state field records the current screen, which SelectLevel sets.
 * Also declares enums for menu states, menu types and preference keys.
 */
using MiniJSON;
using StripeIAP;
using UnityEngine;

public class Menu : MonoBehaviour {

    public static Menu Instance;

    public MenuState state;

    void Awake() {
        Instance = this;
    }
}

public enum MenuState
{
    None,
    Game,
    MainMenu,
    PauseGame,
    WinMenu,
    LooseMenu,
    LevelSelect
}

public enum MenuType
{
    MainMenu,
    GameMenu
}

public enum PlayerPrefsCollection
{
    LevelList,
    LastCompletedLevel,
    SoundVolume,
    RateUs
}
