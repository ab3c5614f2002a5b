using UnityEngine.Events;
using SA.Common.Pattern;

/// <summary>In-app purchases through the Google Play store.</summary>
public class InAppManager
{
	private static InAppManager sInstance = null;

	public static InAppManager Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new InAppManager();
			}
			return sInstance;
		}
	}

	/// <summary>The store's price text.</summary>
	public string GetPrice(string productId)
	{
		return Singleton<GooglePlayBilling>.Instance.GetPrice(productId);
	}

	/// <summary>onPurchased is called only when the store answers paid.</summary>
	public void Purchase(string productId, UnityAction onPurchased)
	{
		if (Singleton<GooglePlayBilling>.Instance.Purchase(productId))
		{
			onPurchased();
		}
	}
}
