// Stand-in for the NGUI widgets the game's scripts use, with just the members they call.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
    public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UISprite : MonoBehaviour
{
    public float fillAmount = 1f;
}

public class UIButton : MonoBehaviour
{
    public string normalSprite;
}

public class TypewriterEffect : MonoBehaviour { }

public class TasharenWater : MonoBehaviour { }
