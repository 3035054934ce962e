/*
 * Fills the sibling popup list with the known languages on Awake, then, from Start on, writes
 * every selection the list reports into the active localization language.
 */
using UnityEngine;

/// <summary>
/// Save the selected language after the selection changes.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Awake ()
	{
		mList = GetComponent<UIPopupList>();
		Refresh();
	}

	void Start() { EventDelegate.Add(mList.onChange, delegate () { Localization.language = UIPopupList.current.value; }); }

	public void Refresh ()
	{
		if (mList != null && Localization.knownLanguages != null)
		{
			mList.Clear();
			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);
			// Shows the current language as selected; Refresh does nothing while the popup or the
			// language list is missing.
			mList.value = Localization.language;
		}
	}
}
