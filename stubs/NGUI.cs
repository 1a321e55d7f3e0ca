// Stand-in for the NGUI widget kit: the widget fields the game sets; nothing is drawn.
using UnityEngine;

public class UI2DSprite : MonoBehaviour {
    public Sprite sprite2D;
}

public class UILabel : MonoBehaviour {
    public string text;
    public float alpha = 1;
}

public class UIButton : MonoBehaviour {
    public string normalSprite;
}
