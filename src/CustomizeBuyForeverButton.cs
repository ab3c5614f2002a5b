/*
 * Buy button for the customization option selected in the scroller. Update polls every frame: it
 * shows the content only while a selected option is unpurchased for the current ship, and it
 * refreshes the price label, the currency icons, or the store price for premium options.
 * OnTriggered either spends the matching in-game currency or starts an in-app purchase. Every
 * success path ends in Aquire, which marks the option purchased, applies it to the ship for the
 * current specification, sends an analytics event and plays a sound. When funds are short, dollar
 * and gold prices open the market on the matching tab, while platinum only plays a sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class CustomizeBuyForeverButton : MonoBehaviour 
{	
	[SerializeField] private GameObject mContent;
	[SerializeField] private GameObject mRegularShip;
	[SerializeField] private GameObject mPremiumShip;
	[SerializeField] private Text mPriceText;
	[SerializeField] private Text mPremiumPrice;
	[SerializeField] private Image mGoldCurrencyIcon;
	[SerializeField] private Image mDollarsCurrencyIcon;
	[SerializeField] private AudioClip mNoMoneySound;
	[SerializeField] private AudioClip mBuySuccessfulSound;
	[SerializeField] private CustomizeSceneController mWorkShopController;
	[SerializeField] private CustomizeSceneScroller mCustomizeScroller;

	/// <summary>
	/// Holds the value last written to the price label; it stays int.MaxValue until an option has
	/// been selected.
	/// </summary>
	private int mLastPrice = int.MaxValue;

	void Update()
	{
		Ship ship = MenuShipController.Instance.GetCurrentShip();
		ShipData shipData = ship.GetShipData();

		bool isActive = false;
		CustomizeSceneCustomizeOptionButton button = mCustomizeScroller.GetSelectedButton();
		// With no selected option, isActive stays false and the content is hidden, while the
		// labels keep their last values.
		if (button != null)
		{
			IShipCustomizationOption option = button.GetOption();
			isActive = !option.IsPurchased(shipData.GetShip().GetName());
			Price price = option.GetPrice();
			mLastPrice = price.GetValue();
			mPriceText.text = StringUtils.GetFormatedInt(mLastPrice);

			// Premium options show the store's price string and the premium visual. Other
			// currencies show the numeric price and activate the gold or dollar icon that matches;
			// for platinum, neither icon is active.
			bool isPremium = price.GetCurrency() == PriceCurrency.Premium;
			mPremiumShip.SetActive(isPremium);
			mRegularShip.SetActive(!isPremium);

			if (isPremium)
			{
				mPremiumPrice.text = InAppManager.Instance.GetPrice(option.GetProductId());
			}
			else
			{
				mGoldCurrencyIcon.gameObject.SetActive(price.GetCurrency() == PriceCurrency.Gold);
				mDollarsCurrencyIcon.gameObject.SetActive(price.GetCurrency() == PriceCurrency.Dollars);
			}
		}
		mContent.SetActive(isActive);
	}

	public void OnTriggered()
	{
		// The selection is read again at tap time rather than taken from what Update last
		// displayed.
		CustomizeSceneCustomizeOptionButton button = mCustomizeScroller.GetSelectedButton();
		IShipCustomizationOption option = button.GetOption();
		Price price = option.GetPrice();
		switch (price.GetCurrency())
		{
			case PriceCurrency.Dollars:
			{
				// The balance is checked before spending, so the spend call only runs when the
				// price fits. On a shortfall, the market tab is set before the market scene is
				// pushed, so it opens on dollars.
				if (price.GetValue() <= GameData.Instance.GetCurrency().Dollars())
				{
					GameData.Instance.GetCurrency().SpendDollars(price.GetValue());
					Aquire();
				}
				else
				{
					Sound2DManager.Instance.PlaySFX(mNoMoneySound);
					MarketTabs.SetCurrentTab(MarketTabs.Tab.Dollars);
					MySceneManager.PushScene(Scenes.MARKET_SCENE);
				}
			}
				break;
			case PriceCurrency.Gold:
			{
				if (price.GetValue() <= GameData.Instance.GetCurrency().Gold())
				{
					GameData.Instance.GetCurrency().SpendGold(price.GetValue());
					Aquire();
				}
				else
				{
					Sound2DManager.Instance.PlaySFX(mNoMoneySound);
					MarketTabs.SetCurrentTab(MarketTabs.Tab.Gold);
					MySceneManager.PushScene(Scenes.MARKET_SCENE);
				}
			}
				break;
			case PriceCurrency.Platinum:
			{
				// Same check-then-spend as dollars, but a shortfall only plays the sound and does
				// not open the market.
				if (price.GetValue() <= GameData.Instance.GetCurrency().Platinum())
				{
					GameData.Instance.GetCurrency().SpendPlatinum(price.GetValue());
					Aquire();
				}
				else
				{
					Sound2DManager.Instance.PlaySFX(mNoMoneySound);
				}
			}
				break;
			case PriceCurrency.Premium:
			{
				// Acquisition happens only when InAppManager invokes this callback, not when the
				// purchase request is made.
				InAppManager.Instance.Purchase(option.GetProductId(), delegate() { Aquire(); });
			}
				break;
			default:
			{
				// Any other currency value is reported through CSLog together with its integer
				// value.
				CSLog.ThrowException("Unknown currency:" + (int)price.GetCurrency());
			}
				break;
		}
	}

	/// <summary>
	/// Ship, specification and selected option are all read at call time. For a premium purchase,
	/// that is when the callback runs, so whatever is selected then is what gets granted.
	/// </summary>
	private void Aquire()
	{
		Ship ship = MenuShipController.Instance.GetCurrentShip();
		CustomizeSpecificationButton specificationButton = mWorkShopController.GetCurrentSpecificationButton();
		CustomizeSceneCustomizeOptionButton button = mCustomizeScroller.GetSelectedButton();
		IShipCustomizationOption option = button.GetOption();
		// The option is first flagged as purchased and then set as the ship's active option for
		// this specification type.
		PlayerShipsState.Instance.SetCustomizationClassOptionPurchased(ship.GetName(), specificationButton.GetSpecificationType(), option.GetName(), true);
		PlayerShipsState.Instance.SetCustomizeClassOption(ship.GetName(), specificationButton.GetSpecificationType(), option.GetName());
		AnalyticsManager.Instance.TwoParameterEvent("flag_purchase", "ship_name", ship.GetName(), "flag_name", option.GetName());
		Sound2DManager.Instance.PlaySFX(mBuySuccessfulSound);
	}
}
