using System.Collections.Generic;
using UnityEngine;

/// <summary>An option button for each option of the specification type chosen in the scene.</summary>
public class CustomizeSceneScroller : MonoBehaviour
{
	[SerializeField] private CustomizeSceneController mController;

	private List<CustomizeSceneCustomizeOptionButton> mButtons = new List<CustomizeSceneCustomizeOptionButton>();
	private ShipCustomizationType? mShownType = null;
	private CustomizeSceneCustomizeOptionButton mSelectedButton = null;

	private void Update()
	{
		ShipCustomizationType type = mController.GetCurrentSpecificationButton().GetSpecificationType();
		if (type == mShownType)
		{
			return;
		}
		mShownType = type;
		mButtons.ForEach(button => DestroyImmediate(button.gameObject));
		mButtons.Clear();
		foreach (IShipCustomizationOption option in ShipCustomizationOption.GetOptions(type))
		{
			CustomizeSceneCustomizeOptionButton button = new GameObject(option.GetName()).AddComponent<CustomizeSceneCustomizeOptionButton>();
			button.Init(option, this);
			mButtons.Add(button);
		}
	}

	public void OnOptionSelected(CustomizeSceneCustomizeOptionButton button)
	{
		mSelectedButton = button;
	}

	/// <summary>The option button pressed last; null before, or once the tab's buttons are gone.</summary>
	public CustomizeSceneCustomizeOptionButton GetSelectedButton()
	{
		return mSelectedButton;
	}
}
