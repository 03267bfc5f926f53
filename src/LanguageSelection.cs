using UnityEngine;

/// <summary>
/// Attaching this script to a popup list such as a language selection drop-down list will
/// cause it to be populated with existing languages, as well as automatically change the active
/// language at run-time based on the user's selection.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;
	bool mStarted = false;

	void Awake () { mList = GetComponent<UIPopupList>(); }
	/// <summary>
	/// Refresh waits for Start, and mStarted keeps OnEnable from running it before then. The change
	/// handler is added once, here.
	/// </summary>
	void Start () { mStarted = true; Refresh(); EventDelegate.Add(mList.onChange, delegate() { Localization.language = UIPopupList.current.value; } ); }
	void OnEnable () { if (mStarted) Refresh(); }

	/// <summary>
	/// Refresh the drop-down list containing available languages.
	/// </summary>

	public void Refresh ()
	{
		if (mList != null && Localization.knownLanguages != null)
		{
			// Cleared first so repeated refreshes don't duplicate entries.
			mList.Clear();

			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);

			mList.value = Localization.language;
		}
	}

	/// <summary>
	/// Called by NGUI when the language changes, so the shown value follows it.
	/// </summary>
	void OnLocalize () { Refresh(); }
}
