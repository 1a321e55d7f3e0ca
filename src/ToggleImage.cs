/*
 * Flips a boolean state on click and sets the matching normal sprite name on a UIButton.
 */
using UnityEngine;

public class ToggleImage : MonoBehaviour {

    public string trueSpriteName;

    public string falseSpriteName;

    public UIButton button;

    public bool State { get; private set; }

    public bool startingState = true;

	void Start () {
        State =startingState;

        // At start, a global AudioListener volume of zero overrides startingState and forces the
        // false sprite.
        if (AudioListener.volume == 0) {
            State = false;
        }
        if (State) {
            button.normalSprite = trueSpriteName;
        }
        else {
            button.normalSprite = falseSpriteName;
        }

	}

    public void OnClick() {
        State = !State;
        if (State) {
            button.normalSprite = trueSpriteName;
        }
        else {
            button.normalSprite = falseSpriteName;
        }
    }
}
