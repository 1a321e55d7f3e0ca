/*
 * Runs the level picker as a singleton. It cycles preview objects left and right with wraparound,
 * keeping only the current one active. It also swaps between the picker and game containers.
 * Loading a level hides the picker, sets Menu's state to Game and hands an index to
 * Main.LoadLevel. Main.CloseLevel calls ShowLevelSelect to come back, and Start opens the picker
 * on launch.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour {

    public static SelectLevel Instance;
    public GameObject mainMenuContainer;
    public GameObject levelSelectContainer;
    public GameObject gameContainer;

    public GameObject[] levels;
    public int levelIndex;
    public int maxLevelIndex;
    public int prevLevelIndex;

    void Awake() {
        Instance = this;
        // Needs at least one entry in levels, since levels[0] is activated straight away.
        maxLevelIndex = levels.Length - 1;
        levels[0].SetActive(true);
    }

    void Start() {
        ShowLevelSelect();
    }

    void Update() {

    }

    public void SwitchLeft() {
        prevLevelIndex = levelIndex;
        // Wraps from first to last: with 6 levels, index 0 becomes 5.
        if (levelIndex == 0) {
            levelIndex = maxLevelIndex;
        }
        else {
            levelIndex--;
        }

        //switch
        levels[levelIndex].SetActive(true);
        // The new preview is activated before the previous one is hidden, so one stays visible.
        levels[prevLevelIndex].SetActive(false);
    }

    public void SwitchRight() {
        prevLevelIndex = levelIndex;
        levels[levelIndex].SetActive(false);
        // Wraps from last to first: with 6 levels, index 5 becomes 0.
        if (levelIndex == maxLevelIndex) {
            levelIndex = 0;
        }else {
            levelIndex++;
        }

        //switch
        levels[levelIndex].SetActive(true);
        levels[prevLevelIndex].SetActive(false);
    }

    public void ShowLevelSelect() {
        Menu.Instance.state = MenuState.LevelSelect;
        levelSelectContainer.SetActive(true);
        gameContainer.SetActive(false);
    }

    public void CloseLevelSelect() {
        Menu.Instance.state = MenuState.Game;
        levelSelectContainer.SetActive(false);
        gameContainer.SetActive(true);
    }

    public void LoadLevel() {
        CloseLevelSelect();
        // Uses the previewed index, so the picker's levels must be ordered like Main's levels.
        Main.Instance.LoadLevel(levelIndex);
    }

    /// <summary>
    /// These fixed variants map buttons 1 to 6 onto zero-based indices 0 to 5 for Main.
    /// </summary>
    public void LoadLevel1() {
        CloseLevelSelect();
        Main.Instance.LoadLevel(0);
    }
    public void LoadLevel2() {
        CloseLevelSelect();
        Main.Instance.LoadLevel(1);
    }
    public void LoadLevel3() {
        CloseLevelSelect();
        Main.Instance.LoadLevel(2);
    }
    public void LoadLevel4() {
        CloseLevelSelect();
        Main.Instance.LoadLevel(3);
    }
    public void LoadLevel5() {
        CloseLevelSelect();
        Main.Instance.LoadLevel(4);
    }
    public void LoadLevel6() {
        CloseLevelSelect();
        Main.Instance.LoadLevel(5);
    }

}
