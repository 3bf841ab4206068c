// Stand-in for the NGUI user-interface plug-in (widgets, labels, sprites, inputs, toggles, tweens, localization).
// Nothing is drawn: each widget keeps the values the scripts and the player set; a tween goes straight to its end value.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UIInput : MonoBehaviour
{
	public string value = "";
	public bool isSelected;
}

public class UIToggle : MonoBehaviour
{
	public bool value;
}

public class UIPopupList : MonoBehaviour
{
	// the label in the scene that shows the popup's choice
	public UILabel label;
	string choice = "";

	public string value
	{
		get { return choice; }
		set
		{
			choice = value;
			if (label != null)
				label.text = value;
		}
	}
}

public class UIProgressBar : MonoBehaviour
{
	public float value;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public static class TweenAlpha
{
	public static void Begin(GameObject go, float duration, float alpha, float delay = 0f)
	{
		go.GetComponent<UIWidget>().alpha = alpha;
	}
}

public static class TweenPosition
{
	public static void Begin(GameObject go, float duration, Vector3 pos)
	{
		go.transform.localPosition = pos;
	}
}

public static class Localization
{
	public static string language = "English";
}
