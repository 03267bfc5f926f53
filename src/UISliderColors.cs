/*
 * Each frame, recolours the assigned sprite by treating colors as an evenly spaced gradient
 * sampled at the progress bar's value, or at this object's sprite fill amount when there is no
 * bar. The sprite's own alpha is kept.
 */
using UnityEngine;

/// <summary>
/// Attach this script to a progress bar to make it change its color based on the value.
/// </summary>

[AddComponentMenu("NGUI/Examples/Slider Colors")]
public class UISliderColors : MonoBehaviour
{
	public UISprite sprite;
	public Color[] colors = new Color[] { Color.red, Color.yellow, Color.green };

	UIProgressBar mBar;
	UIBasicSprite mSprite;

	void Start ()
	{
		mBar = GetComponent<UIProgressBar>();
		mSprite = GetComponent<UIBasicSprite>();
		Update();
	}

	void Update ()
	{
		if (sprite == null || colors.Length == 0) return;
		float val = (mBar != null) ? mBar.value : mSprite.fillAmount;
		// With three colours, a value of 0.75 becomes 1.5: index 1, blended halfway from colors[1]
		// to colors[2].
		val *= (colors.Length - 1);

		int index = Mathf.FloorToInt(val);
		Color c = colors[0];

        if (index >= 0)
        {
            if (index + 1 < colors.Length)
            {
                float f = val - index;
                c = Color.Lerp(colors[index], colors[index + 1], f);
            }
            else if (index < colors.Length)
            {
                c = colors[index];
            }
            else
            {
                c = colors[colors.Length - 1];
            }
        }

        c.a = sprite.color.a;
		sprite.color = c;
	}
}
