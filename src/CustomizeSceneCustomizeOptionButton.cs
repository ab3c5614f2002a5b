/*
 * An option button holds the option and the scroller that Init gives it. Init must run before any
 * press, because OnTriggered reports this button back to that scroller.
 */
using UnityEngine;

public class CustomizeSceneCustomizeOptionButton : MonoBehaviour
{
	private IShipCustomizationOption mOption;
	private CustomizeSceneScroller mScroller;

	public void Init(IShipCustomizationOption option, CustomizeSceneScroller scroller)
	{
		mOption = option;
		mScroller = scroller;
	}

	public IShipCustomizationOption GetOption()
	{
		return mOption;
	}

	/// <summary>The press selects this option in the scroller.</summary>
	public void OnTriggered()
	{
		mScroller.OnOptionSelected(this);
	}
}
