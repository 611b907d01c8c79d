// Stand-in for NGUI, a paid UI library that no registry serves (not rebuilt here): the widgets
// and button helpers the scripts use, keeping the state that the scripts and the host read back,
// and the language choice that NGUI's localization stores under the PlayerPrefs key "Language".
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UISlicedSprite : UISprite { }

public class UISlider : MonoBehaviour
{
	float mValue = 1f;

	/// <summary>Kept within 0 and 1.</summary>
	public float sliderValue { get => mValue; set => mValue = Math.Clamp(value, 0f, 1f); }
}

public class UICheckbox : MonoBehaviour
{
	bool mChecked;

	/// <summary>Each change sends OnActivate(bool) to this object.</summary>
	public bool isChecked
	{
		get => mChecked;
		set
		{
			if (mChecked == value) return;
			mChecked = value;
			SendMessage("OnActivate", value, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnClick() => isChecked = !isChecked;
}

public class UIButton : MonoBehaviour
{
	/// <summary>Switches the object's collider, so a disabled button takes no tap.</summary>
	public bool isEnabled
	{
		get => collider != null && collider.enabled;
		set { if (collider != null) collider.enabled = value; }
	}
}

/// <summary>On a click, sends functionName to target.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick() => target.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
}

namespace AnimationOrTween
{
	public enum Direction { Reverse = -1, Forward = 1 }
}

public class UIButtonTween : MonoBehaviour
{
	public AnimationOrTween.Direction playDirection = AnimationOrTween.Direction.Forward;
}

public class TweenPosition : MonoBehaviour { }

/// <summary>Shows its key on the label of its object whenever it is switched on (there are no
/// translations here).</summary>
public class UILocalize : MonoBehaviour
{
	public string key;

	void Start() => OnEnabled();

	internal override void OnEnabled()
	{
		var label = GetComponent<UILabel>();
		if (label != null && key != null) label.text = key;
	}
}

public static class Localization
{
	/// <summary>The chosen language, stored under the PlayerPrefs key "Language".</summary>
	public static string currentLanguage
	{
		get => PlayerPrefs.GetString("Language");
		set => PlayerPrefs.SetString("Language", value);
	}
}

/// <summary>A button that makes its language the current one.</summary>
public class LanguageButton : MonoBehaviour
{
	public string language;

	void OnClick() => Localization.currentLanguage = language;
}

public static class NGUITools
{
	/// <summary>An int from min to max, both included.</summary>
	public static int RandomRange(int min, int max) => min >= max ? min : UnityEngine.Random.Range(min, max + 1);
}
