/*
 * Checks the game through the same typed commands as the start. Each test feeds lines to a fresh
 * Scene, requires Run to return null for every one, and then reads the outcome from the scripts'
 * static instances, the scene objects and the audio sources. The tests cover browsing, loading and
 * closing levels, the engine toggle with its tilt-driven pitch and volume, toast fading and the
 * sound button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static instances, so the tests stay in one class, which xunit runs one test at a time;
// each test gets a new scene, built and started by the start's own Scene.
public class GameTests {
    Scene scene = new Scene();

    /// <summary>
    /// Any non-null reply from Run fails the test here, so only lines answered with null can be
    /// used.
    /// </summary>
    void Run(params string[] lines) {
        foreach (string line in lines) {
            Assert.Null(scene.Run(line));
        }
    }

    static int[] Active(GameObject[] objects) {
        return Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();
    }

    /// <summary>
    /// Expression-bodied, so each read fetches the current SoundPlayer instance, which matters once
    /// a test builds a new Scene.
    /// </summary>
    static AudioSource Loop => SoundPlayer.Instance.loopSource;

    static string SoundButtonSprite => GameObject.sceneObjects.Find(o => o.name == "SoundButton").GetComponent<UIButton>().normalSprite;

    static void AssertLevelSelect() {
        Assert.Equal(MenuState.LevelSelect, Menu.Instance.state);
        Assert.True(SelectLevel.Instance.levelSelectContainer.activeSelf);
        Assert.False(SelectLevel.Instance.gameContainer.activeSelf);
    }

    [Fact]
    public void StartShowsTheLevelSelector() {
        AssertLevelSelect();
        Assert.Equal(new[] { 0 }, Active(SelectLevel.Instance.levels));
    }

    [Fact]
    public void BrowsingWrapsAtBothEnds() {
        // With six previews, going left from the first wraps to index 5, and two steps right from
        // there wrap through 0 to 1.
        Run("SelectLevel SwitchLeft");
        Assert.Equal(new[] { 5 }, Active(SelectLevel.Instance.levels));
        Run("SelectLevel SwitchRight", "SelectLevel SwitchRight");
        Assert.Equal(new[] { 1 }, Active(SelectLevel.Instance.levels));
    }

    [Fact]
    public void LoadingALevelSwitchesToTheGame() {
        Run("SelectLevel SwitchRight", "SelectLevel LoadLevel");
        Assert.Equal(MenuState.Game, Menu.Instance.state);
        Assert.False(SelectLevel.Instance.levelSelectContainer.activeSelf);
        Assert.True(SelectLevel.Instance.gameContainer.activeSelf);
        Assert.Equal(new[] { 1 }, Active(Main.Instance.levels));
        Assert.Equal("EngineLoop2", Main.Instance.currentLevelSound.name);
        // Level numbers in the command are one-based while the array is zero-based: LoadLevel3
        // expects index 2 and clip EngineLoop3. A new Scene on each pass keeps earlier loads out.
        for (int level = 1; level <= 6; level++) {
            scene = new Scene();
            Run("SelectLevel LoadLevel" + level);
            Assert.Equal(new[] { level - 1 }, Active(Main.Instance.levels));
            Assert.Equal("EngineLoop" + level, Main.Instance.currentLevelSound.name);
        }
    }

    [Fact]
    public void TheEngineStartsAndStops() {
        Run("SelectLevel LoadLevel", "Main ToggleEngine");
        Assert.Equal("engineOn", Main.Instance.engineButton.sprite2D.name);
        Assert.Equal("EngineStart", SoundPlayer.Instance.soundSource.clip.name);
        Assert.Equal(("EngineLoop1", true, 1.5f, true), (Loop.clip.name, Loop.loop, Loop.delay, Loop.isPlaying));
        Run("Main ToggleEngine");
        Assert.Equal("engineOff", Main.Instance.engineButton.sprite2D.name);
        Assert.Equal("EngineEnd", SoundPlayer.Instance.soundSource.clip.name);
        Assert.False(Loop.isPlaying);
    }

    [Fact]
    public void TiltingSetsTheRunningEnginesPitchAndVolume() {
        // A tilt of -0.5 on a running engine is expected to give pitch 2 and volume 1 - 0.5/1.4,
        // about 0.643, compared to three decimals.
        Run("SelectLevel LoadLevel", "Main ToggleEngine", "tilt -0.5");
        Assert.Equal(2, Loop.pitch, 3);
        Assert.Equal(1 - 0.5 / 1.4, Loop.volume, 3);
        // Once the engine is stopped, a full tilt is expected to leave the loop's pitch at the 2
        // it last had.
        Run("Main ToggleEngine", "tilt -1");
        Assert.Equal(2, Loop.pitch, 3);
    }

    [Fact]
    public void ClosingALevelShowsTheLevelSelector() {
        Run("SelectLevel LoadLevel2", "Main ToggleEngine", "Main CloseLevel");
        AssertLevelSelect();
        Assert.Empty(Active(Main.Instance.levels));
        Assert.Equal("engineOff", Main.Instance.engineButton.sprite2D.name);
        Assert.False(Loop.isPlaying);
    }

    [Fact]
    public void AToastFadesOutAndGoes() {
        Run("toast Hello");
        UILabel label = GameObject.sceneObjects.Find(o => o.name == "Toast").GetComponent<UILabel>();
        Assert.Equal("Hello", label.text);
        Assert.InRange(label.alpha, 0.5f, 0.99f);
        Run("wait 0.5");
        Assert.InRange(label.alpha, 0.01f, 0.5f);
        Run("wait 1");
        Assert.DoesNotContain(GameObject.sceneObjects, o => o.GetComponent<Toast>() != null);
    }

    [Fact]
    public void TheSoundButtonSwapsItsSprite() {
        Assert.Equal("soundOn", SoundButtonSprite);
        Run("SoundButton OnClick");
        Assert.Equal("soundOff", SoundButtonSprite);
        // AudioListener.volume is static: set to 0 before a new Scene, it should make the button
        // start as soundOff, and finally puts back 1 for the other tests.
        AudioListener.volume = 0;
        try {
            scene = new Scene();
            Assert.Equal("soundOff", SoundButtonSprite);
        } finally {
            AudioListener.volume = 1;
        }
    }

    // Branches that the job tests don't take.

    [Fact]
    public void TiltIsClampedPastBothEnds() {
        Run("SelectLevel LoadLevel", "Main ToggleEngine", "tilt -3");
        // A tilt of -3 is expected to be clamped, giving pitch 3 and volume 1; a tilt of 2 gives
        // pitch 1 and volume 1 - 1/1.4, about 0.286.
        Assert.Equal((3f, 1f), (Loop.pitch, Loop.volume));
        Run("tilt 2");
        Assert.Equal(1, Loop.pitch, 3);
        Assert.Equal(1 - 1 / 1.4, Loop.volume, 3);
    }

    [Fact]
    public void TheEngineStartsAgainAfterCloseLevel() {
        Run("SelectLevel LoadLevel", "Main ToggleEngine", "Main CloseLevel", "SelectLevel LoadLevel", "Main ToggleEngine");
        Assert.Equal("engineOn", Main.Instance.engineButton.sprite2D.name);
        Assert.True(Loop.isPlaying);
    }
}
