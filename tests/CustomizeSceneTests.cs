/*
 * Drives the ship customization scene through Host. Each test pushes the main menu and customize
 * scenes and loads the controller, three tab buttons, a scroller and two purchase buttons. It then
 * presses tabs, options, Escape or the buy button, and checks saved state, currency and the active
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CustomizeSceneTests : GameTest
{
	private const string CUSTOMIZE_SCENE = "Customize";

	private List<Component> mScene;

	private CustomizeSceneController Controller { get { return (CustomizeSceneController)mScene[0]; } }

	private void LoadCustomizeScene()
	{
		// The main menu underneath gives Escape a scene to return to.
		MySceneManager.InstantPushScene(Scenes.MAIN_MENU_SCENE);
		MySceneManager.PushScene(CUSTOMIZE_SCENE);
		// Order matters: index 0 is the controller, 1 to 3 are tab buttons indexed by
		// ShipCustomizationType value, and 5 is the buy-forever button.
		mScene = Host.LoadScene(typeof(CustomizeSceneController), typeof(CustomizeSpecificationButton), typeof(CustomizeSpecificationButton),
			typeof(CustomizeSpecificationButton), typeof(CustomizeSceneScroller), typeof(CustomizeBuyForeverButton), typeof(CustomizeSceneAlreadyPurchasedButton));
		for (int i = 0; i < 3; i++)
		{
			// Host cannot tell the three tab buttons apart, so each one's type is set here after
			// Awake but before the first frame.
			Host.SetSerializedValue(mScene[1 + i], "mSpecificationType", (ShipCustomizationType)i);
		}
		Host.RunFrame();
	}

	private void PressTab(ShipCustomizationType type)
	{
		Controller.OnSpecificationTriggered((CustomizeSpecificationButton)mScene[1 + (int)type]);
		Host.RunFrame();
	}

	private IShipCustomizationOption BuyOption(string option)
	{
		CustomizeSceneCustomizeOptionButton button = Host.Find<CustomizeSceneCustomizeOptionButton>(option);
		button.OnTriggered();
		Host.RunFrame();
		((CustomizeBuyForeverButton)mScene[5]).OnTriggered();
		Host.RunFrame();
		return button.GetOption();
	}

	[Fact]
	public void CameraFollowsTheTabAndEscapeGoesBack()
	{
		SavedData.Instance.SetString(SaveKeys.GetCurrentInUseShipKey(), "Cruiser");
		SavedData.Instance.SetString(SaveKeys.GetWeaponClassOptionKey("Cruiser", ShipWeaponType.MainGun, 1), "Turret8");
		SavedData.Instance.SetInt(SaveKeys.GetWeaponClassOptionLevelKey("Cruiser", ShipWeaponType.MainGun, 1, "Turret8"), 2);
		LoadCustomizeScene();
		// The saved in-use ship is Cruiser, and the first tab focuses the camera on its flag.
		Ship ship = MenuShipController.Instance.GetCurrentShip();
		Assert.Equal("Cruiser", ship.GetName());
		Assert.Same(ship.GetShipData().GetShipFlagCustomization().transform, MenuShipController.Instance.mCameraFocusPoint);

		PressTab(ShipCustomizationType.Signals);
		Assert.Same(ship.GetShipData().GetShipSignalCustomization().transform, MenuShipController.Instance.mCameraFocusPoint);
		int level;
		// Slot 0 has nothing saved and gets Turret5 at level 0, while slot 1 gets the saved
		// Turret8 at level 2.
		Assert.Equal("Turret5", ship.GetShipData().GetWeaponClassOptions(ShipWeaponType.MainGun, 0).GetInstantiatedOption(out level));
		Assert.Equal(0, level);
		Assert.Equal("Turret8", ship.GetShipData().GetWeaponClassOptions(ShipWeaponType.MainGun, 1).GetInstantiatedOption(out level));
		Assert.Equal(2, level);

		PressTab(ShipCustomizationType.Camouflage);
		// The camouflage tab has no focus point.
		Assert.Null(MenuShipController.Instance.mCameraFocusPoint);

		Host.PressKey(KeyCode.Escape);
		Host.RunFrame();
		Assert.Equal(Scenes.MAIN_MENU_SCENE, MySceneManager.ActiveScene());
	}

	[Fact]
	public void EscapeWithAPopupOpenStays()
	{
		LoadCustomizeScene();
		// An open popup takes Escape, so the scene stays.
		PopupsManager.Instance.ShowDefaultOkNotification("TITLE", "TEXT", null);

		Host.PressKey(KeyCode.Escape);
		Host.RunFrame();

		Assert.Equal(CUSTOMIZE_SCENE, MySceneManager.ActiveScene());
	}

	[Fact]
	public void DollarsBuyTheOptionForThisShipAndPutItInUse()
	{
		SavedData.Instance.SetInt(SaveKeys.GetCurrencyKey(PriceCurrency.Dollars), 1000);
		LoadCustomizeScene();
		Assert.False(Shown("CustomizeBuyForeverButton.mContent"));

		IShipCustomizationOption option = BuyOption("Flag1");

		// Flag1 costs all 1000 dollars, so the balance drops to 0.
		Assert.Equal(0, GameData.Instance.GetCurrency().Dollars());
		Assert.False(Shown("CustomizeBuyForeverButton.mContent"));
		Assert.True(Shown("CustomizeSceneAlreadyPurchasedButton.mContent"));
		// The purchase is per ship: the default Destroyer owns the flag and has it in use, while
		// Cruiser does not own it.
		Assert.Equal("Flag1", PlayerShipsState.Instance.GetCustomizeClassOption("Destroyer", ShipCustomizationType.Flags));
		Assert.True(option.IsPurchased("Destroyer"));
		Assert.False(option.IsPurchased("Cruiser"));
	}

	[Fact]
	public void TooFewDollarsOpenTheMarketOnTheDollarsTab()
	{
		SavedData.Instance.SetInt(SaveKeys.GetCurrencyKey(PriceCurrency.Dollars), 999);
		// Starting on the Gold tab shows that the shortfall switches the market to Dollars.
		MarketTabs.SetCurrentTab(MarketTabs.Tab.Gold);
		LoadCustomizeScene();
		Host.Find<CustomizeSceneCustomizeOptionButton>("Flag1").OnTriggered();
		Host.RunFrame();
		// One dollar short, the buy button shows; pressing it spends nothing and opens the market.
		Assert.True(Shown("CustomizeBuyForeverButton.mContent"));

		IShipCustomizationOption option = BuyOption("Flag1");

		Assert.False(option.IsPurchased("Destroyer"));
		Assert.Equal(999, GameData.Instance.GetCurrency().Dollars());
		Assert.Equal(Scenes.MARKET_SCENE, MySceneManager.ActiveScene());
		Assert.Equal(MarketTabs.Tab.Dollars, MarketTabs.GetCurrentTab());
	}

	[Fact]
	public void TooLittlePlatinumOnlyPlaysTheSound()
	{
		// Unlike dollars, too little platinum leaves the scene where it is.
		SavedData.Instance.SetInt(SaveKeys.GetCurrencyKey(PriceCurrency.Platinum), 9);
		LoadCustomizeScene();

		Assert.False(BuyOption("Flag3").IsPurchased("Destroyer"));
		Assert.Equal(9, GameData.Instance.GetCurrency().Platinum());
		Assert.Equal(CUSTOMIZE_SCENE, MySceneManager.ActiveScene());
	}

	[Fact]
	public void UnpaidPremiumBuysNothing()
	{
		LoadCustomizeScene();

		// The billing stub answers every purchase false, so Flag4 is neither bought nor put in
		// use.
		Assert.False(BuyOption("Flag4").IsPurchased("Destroyer"));
		Assert.Null(PlayerShipsState.Instance.GetCustomizeClassOption("Destroyer", ShipCustomizationType.Flags));
	}
}
