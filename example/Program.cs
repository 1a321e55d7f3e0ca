// The start: builds the scene, then runs the commands typed on standard input, one a line, and prints
// a status line read from the scene's objects after each.
using System;
using System.Linq;
using UnityEngine;

Scene scene = new Scene();
Console.WriteLine(Status());
string line;
while ((line = Console.ReadLine()) != null) {
    if (line.Trim().Length == 0) {
        continue;
    }
    try {
        // A reply from Run is printed as it is; a null reply prints the status line instead, read
        // after the command has taken effect.
        Console.WriteLine(scene.Run(line) ?? Status());
    } catch (Exception e) {
        // Errors do not end the loop: the inner exception's message is printed where there is one,
        // else the exception's own.
        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
    }
}

static string Status() {
    SelectLevel select = SelectLevel.Instance;
    Main main = Main.Instance;
    // Each scene object with a Toast script shows as its label's quoted text and alpha to at most
    // two decimals, e.g. 'Hello' alpha 0.75; with none, the status says none.
    string toasts = string.Join(", ", GameObject.sceneObjects.Where(o => o.GetComponent<Toast>() != null)
        .Select(o => o.GetComponent<UILabel>()).Select(label => $"'{label.text}' alpha {label.alpha:0.##}"));
    return $"state {Menu.Instance.state} | level select {On(select.levelSelectContainer.activeSelf)}, game {On(select.gameContainer.activeSelf)}"
        + $" | preview {Active(select.levels)}, level {Active(main.levels)} | engine button {main.engineButton.sprite2D.name}"
        + $" | sound: {Source(SoundPlayer.Instance.soundSource)} | loop: {Source(SoundPlayer.Instance.loopSource)}"
        + $" | toasts: {(toasts == "" ? "none" : toasts)} | sound button {GameObject.sceneObjects.Find(o => o.name == "SoundButton").GetComponent<UIButton>().normalSprite}";
}

static string On(bool active) {
    return active ? "on" : "off";
}

static string Active(GameObject[] objects) {
    // Indices of the active objects joined by commas, e.g. 0,2 when the first and third are on;
    // none when no object is active.
    string active = string.Join(",", Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf));
    return active == "" ? "none" : active;
}

static string Source(AudioSource source) {
    return $"{source.clip?.name ?? "no clip"}{(source.loop ? " looping" : "")}, delay {source.delay:0.##}, pitch {source.pitch:0.##}, "
        + $"volume {source.volume:0.##}, {(source.isPlaying ? "playing" : "stopped")}";
}
