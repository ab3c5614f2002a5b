/*
 * Shows the already-purchased content each frame only when an option is selected, a current ship
 * exists and that option is purchased for the ship's name; otherwise it hides the content.
 */
using UnityEngine;

public class CustomizeSceneAlreadyPurchasedButton : MonoBehaviour 
{	
	[SerializeField] private GameObject mContent;
	[SerializeField] private CustomizeSceneScroller mCustomizeSceneScroller;

	void Update()
	{
		bool isActive = false;
		Ship ship = MenuShipController.Instance.GetCurrentShip();
		CustomizeSceneCustomizeOptionButton button = mCustomizeSceneScroller.GetSelectedButton();
		if (button != null && ship != null)
		{
			IShipCustomizationOption option = button.GetOption();
			isActive = option.IsPurchased(ship.GetName());
		}
		mContent.SetActive(isActive);
	}
}
