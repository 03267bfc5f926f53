using UnityEngine;

/// <summary>
/// Sets the color of the widget to the current value picked by UIColorPicker.
/// </summary>

[RequireComponent(typeof(UIWidget))]
public class SetColorPickerColor : MonoBehaviour
{
	[System.NonSerialized]
	UIWidget mWidget;

	public void SetToCurrent ()
	{
		// Looked up on first call. The color is left unchanged when no picker is current.
		if (mWidget == null) mWidget = GetComponent<UIWidget>();
		if (UIColorPicker.current != null) mWidget.color = UIColorPicker.current.value;
	}
}
