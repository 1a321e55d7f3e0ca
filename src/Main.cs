/*
 * Drives the level's engine as a singleton. LoadLevel activates the chosen level object and picks
 * that level's looping engine clip. ToggleEngine starts or stops that loop through SoundPlayer.
 * While the engine runs, each frame maps the device's vertical tilt to the loop's pitch and
 * volume. CloseLevel returns control to SelectLevel's picker, hides the level and stops the loop.
 */
using UnityEngine;

public class Main : MonoBehaviour {

    public static Main Instance;

    public GameObject[] levels;
    public GameObject activeLevel;
    public int levelIndex;

    public AudioClip[] engineLoopSounds;

    public AudioClip engineStartSound;
    public AudioClip engineEndSound;
    public AudioClip currentLevelSound;

    public UI2DSprite engineButton;
    public Sprite engineOff;
    public Sprite engineOn;

    private bool engineStarted;
    // START

    void Awake() {
        Instance = this;
    }

    void Start() {
        Time.timeScale = 1;
    }

    // UPDATE

    void Update() {
        // Shifts tilt y by one and clamps to 0..1: y = -1 gives 0, y = -0.5 gives 0.5, and any y
        // of 0 or more gives 1.
        accelY = Mathf.Clamp(Input.acceleration.y+1, 0, 1);
        if (engineStarted) {
            UpdateEngineSound();
        }
    }

    private float accelY;
    private void UpdateEngineSound() {
        // Pitch falls from 3 at accelY 0 to 1 at accelY 1 (0.5 gives 2); volume falls from 1 to
        // about 0.29.
        SoundPlayer.Instance.SetLoopPitch(1 + 2 - (accelY * 2));
        SoundPlayer.Instance.SetLoopVolume(0.3f + 0.7f - (accelY / 1.4f));
    }
    // PUBLIC

    public void ToggleEngine() {
        if (!engineStarted) {
            engineStarted = true;
            engineButton.sprite2D = engineOn;
            SoundPlayer.Instance.PlaySound(engineStartSound);
            // Passes the start clip's length in seconds, so the loop call gets the start sound's
            // duration.
            SoundPlayer.Instance.PlayLoopSound(currentLevelSound, engineStartSound.length);
        }
        else if(engineStarted) {
            engineStarted = false;
            engineButton.sprite2D = engineOff;
            SoundPlayer.Instance.PlaySound(engineEndSound);
            SoundPlayer.Instance.StopLoopSound();
        }
    }

    public void LoadLevel(int levelIndex) {
        this.levelIndex = levelIndex;
        Time.timeScale = 1;
        // levels and engineLoopSounds are indexed in parallel, so levelIndex must be valid in
        // both.
        activeLevel = levels[levelIndex];
        activeLevel.SetActive(true);
        currentLevelSound = engineLoopSounds[levelIndex];

    }

    public void CloseLevel() {
        SelectLevel.Instance.ShowLevelSelect();
        activeLevel.SetActive(false);
        // Resets the engine to off, so the next level starts with the button and flag matching.
        engineButton.sprite2D = engineOff;
        engineStarted = false;
        SoundPlayer.Instance.StopLoopSound();
    }
 }
