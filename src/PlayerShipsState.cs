/// <summary>The player's state of each ship, in the saved data.</summary>
public class PlayerShipsState
{
	/// <summary>
	/// Created on first use by Instance. It keeps no state of its own and only reads and writes
	/// SavedData.
	/// </summary>
	private static PlayerShipsState sInstance = null;

	public static PlayerShipsState Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new PlayerShipsState();
			}
			return sInstance;
		}
	}

	public string GetCurrentInUseShip()
	{
		// When nothing is saved, the first ship in ShipsData counts as the one in use.
		return SavedData.Instance.GetString(SaveKeys.GetCurrentInUseShipKey(), ShipsData.Instance.GetFirstShipName());
	}

	public string GetCustomizeClassOption(string shipName, ShipCustomizationType type)
	{
		// Null when no option of that kind is saved for the ship. The key is ship.type, for
		// example "S.Flags".
		return SavedData.Instance.GetString(SaveKeys.GetCustomizeClassOptionKey(shipName, type), null);
	}

	public void SetCustomizeClassOption(string shipName, ShipCustomizationType type, string option)
	{
		SavedData.Instance.SetString(SaveKeys.GetCustomizeClassOptionKey(shipName, type), option);
	}

	public bool IsCustomizationClassOptionPurchased(string shipName, ShipCustomizationType type, string option)
	{
		// False until it is set. The flag is stored as 1 or 0 under ship.type.option.Purchased.
		return SavedData.Instance.GetBool(SaveKeys.GetCustomizationClassOptionPurchasedKey(shipName, type, option), false);
	}

	public void SetCustomizationClassOptionPurchased(string shipName, ShipCustomizationType type, string option, bool purchased)
	{
		SavedData.Instance.SetBool(SaveKeys.GetCustomizationClassOptionPurchasedKey(shipName, type, option), purchased);
	}

	public int GetSpecificationLevelCheckedSimple(string shipName, ShipSpecificationType type)
	{
		// Level 0 when unsaved. The text is parsed with int.Parse, so saved text that is not an
		// integer throws.
		return SavedData.Instance.GetInt(SaveKeys.GetSpecificationLevelKey(shipName, type), 0);
	}

	/// <summary>The class's first option until another is saved.</summary>
	public string GetWeaponClassOption(string shipName, ShipWeaponType type, int classIndex)
	{
		// The key runs the ship, type and class index together, so class 1 of MainGun on ship S
		// reads "S.MainGun1".
		string option = SavedData.Instance.GetString(SaveKeys.GetWeaponClassOptionKey(shipName, type, classIndex), null);
		// Only a missing entry falls back to the default. That fallback needs the ship's data to
		// have this class, or the list index throws.
		return option ?? ShipsData.Instance.GetShipData(shipName).GetWeaponClassOptions(type, classIndex).GetDefaultOption();
	}

	public int GetWeaponClassOptionLevelCheckedSimple(string shipName, ShipWeaponType type, int classIndex, string option)
	{
		// Level 0 when unsaved. Each option of a class keeps its own level.
		return SavedData.Instance.GetInt(SaveKeys.GetWeaponClassOptionLevelKey(shipName, type, classIndex, option), 0);
	}
}
