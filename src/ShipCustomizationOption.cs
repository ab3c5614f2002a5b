using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A flag, signal or camouflage, from Resources/CustomizationOptions.txt: a line an option,
/// "type;name;currency;price", and the store's product id after a Premium one.
/// </summary>
public class ShipCustomizationOption : IShipCustomizationOption
{
	private ShipCustomizationType mType;
	private string mName;
	private Price mPrice;
	private string mProductId;

	public static List<IShipCustomizationOption> GetOptions(ShipCustomizationType type)
	{
		List<IShipCustomizationOption> options = new List<IShipCustomizationOption>();
		string text = Resources.Load<TextAsset>("CustomizationOptions").text;
		foreach (string line in text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
		{
			string[] fields = line.Split(';');
			if (Enum.Parse<ShipCustomizationType>(fields[0]) == type)
			{
				ShipCustomizationOption option = new ShipCustomizationOption();
				option.mType = type;
				option.mName = fields[1];
				option.mPrice = new Price(int.Parse(fields[3]), Enum.Parse<PriceCurrency>(fields[2]));
				option.mProductId = fields.Length > 4 ? fields[4] : null;
				options.Add(option);
			}
		}
		return options;
	}

	public string GetName() { return mName; }
	public Price GetPrice() { return mPrice; }
	public string GetProductId() { return mProductId; }

	/// <summary>Each ship buys its options separately.</summary>
	public bool IsPurchased(string shipName)
	{
		return PlayerShipsState.Instance.IsCustomizationClassOptionPurchased(shipName, mType, mName);
	}
}
