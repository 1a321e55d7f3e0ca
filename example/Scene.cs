// The host's part, which Unity plays in the game: builds the scene in code as the scene file would wire it,
// runs frames and sends typed commands to the scripts. The start (Program.cs) and the tests use it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds a whole scene in the static GameObject.sceneObjects list, so only one Scene is live at a
/// time, and drives it frame by frame.
/// </summary>
public class Scene {
    /// <summary>
    /// Seconds of game time each frame adds, scaled by Time.timeScale; "wait" divides its seconds
    /// by this.
    /// </summary>
    public const float FrameStep = 0.1f;

    public Scene() {
        // The list is static, so without this objects from an earlier Scene would stay in it and
        // keep getting messages.
        GameObject.sceneObjects.Clear();
        Add<Menu>("Menu");
        SoundPlayer player = Add<SoundPlayer>("SoundPlayer");
        player.soundSource = player.gameObject.AddComponent<AudioSource>();
        player.loopSource = player.gameObject.AddComponent<AudioSource>();

        SelectLevel select = Add<SelectLevel>("SelectLevel");
        select.levelSelectContainer = new GameObject("LevelSelectContainer");
        select.gameContainer = new GameObject("GameContainer");
        // Six objects, Preview1 to Preview6, made inactive so Frame sends them no Update.
        select.levels = Inactive("Preview");

        Main main = Add<Main>("Main");
        main.levels = Inactive("Level");
        // Six clips, EngineLoop1 to EngineLoop6, each two seconds long.
        main.engineLoopSounds = Enumerable.Range(1, 6).Select(i => new AudioClip { name = "EngineLoop" + i, length = 2 }).ToArray();
        main.engineStartSound = new AudioClip { name = "EngineStart", length = 1.5f };
        main.engineEndSound = new AudioClip { name = "EngineEnd", length = 1 };
        main.engineOff = new Sprite { name = "engineOff" };
        main.engineOn = new Sprite { name = "engineOn" };
        main.engineButton = Add<UI2DSprite>("EngineButton");
        main.engineButton.sprite2D = main.engineOff;

        ToggleImage soundButton = Add<ToggleImage>("SoundButton");
        soundButton.button = soundButton.gameObject.AddComponent<UIButton>();
        soundButton.trueSpriteName = "soundOn";
        soundButton.falseSpriteName = "soundOff";

        // Every Awake runs before any Start, as in Unity.
        foreach (string message in new[] { "Awake", "Start" }) {
            // The list is copied each pass because a script may make new objects; an object made
            // during Awake misses Awake but still gets Start from the second copy.
            foreach (GameObject obj in GameObject.sceneObjects.ToList()) {
                obj.SendMessage(message);
            }
        }
    }

    static T Add<T>(string name) where T : Component, new() {
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject[] Inactive(string name) {
        GameObject[] objects = Enumerable.Range(1, 6).Select(i => new GameObject(name + i)).ToArray();
        foreach (GameObject obj in objects) {
            obj.SetActive(false);
        }
        return objects;
    }

    // Runs one frame: Update on every script of every active object.
    public void Frame() {
        // At timeScale 1 each frame adds 0.1 s, and timeScale 0 freezes time.
        Time.time += FrameStep * Time.timeScale;
        // Copied because Update may make or Destroy objects while the loop runs.
        foreach (GameObject obj in GameObject.sceneObjects.ToList()) {
            if (obj.activeSelf) {
                obj.SendMessage("Update");
            }
        }
    }

    // Runs one typed command and then one frame; returns null, or a line saying that it names nothing.
    public string Run(string line) {
        // Splits off the first word, so "tilt 0.5" gives "tilt" and "0.5".
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0]) {
            case "tilt":
                Input.acceleration = new Vector3(0, Number(rest), 0);
                break;
            case "toast":
                GameObject obj = new GameObject("Toast");
                obj.AddComponent<UILabel>();
                obj.AddComponent<Toast>().SetText(rest);
                // The constructor's Start pass is over, so a toast made now is started by hand.
                obj.SendMessage("Start");
                break;
            case "wait":
                // This loop runs round(t/0.1)-1 frames and the Frame below adds one more, so "wait
                // 1" runs 9+1 = 10 frames, one second.
                for (int frame = 1; frame < Math.Round(Number(rest) / FrameStep); frame++) {
                    Frame();
                }
                break;
            default:
                GameObject target = GameObject.sceneObjects.Find(o => o.name == words[0]);
                // The first word after the object names the method and the second its argument;
                // any later words are ignored.
                string[] args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (target == null || args.Length == 0 || !target.SendMessage(args[0], args.Length > 1 ? args[1] : null)) {
                    return "'" + line.Trim() + "' names no object and method of the scene, nor a command";
                }
                break;
        }
        Frame();
        return null;
    }

    static float Number(string text) {
        // Invariant culture makes "0.5" parse the same on every locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}
