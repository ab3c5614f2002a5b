/// <summary>
/// Applies the player's saved weapon choices to a ship: for each weapon type and each class slot in
/// the ship's data, it reads the chosen option and its level from PlayerShipsState, then has that
/// slot instantiate the option.
/// </summary>
public class Ships
{
	private static Ships sInstance = null;

	public static Ships Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new Ships();
			}
			return sInstance;
		}
	}

	/// <summary>Each weapon class of the ship gets the player's option at its level.</summary>
	public void InstantiatePlayerWeapons(Ship ship)
	{
		string shipName = ship.GetName();
		ShipData shipData = ship.GetShipData();
		foreach (ShipWeaponType type in ShipWeaponTypeMethods.GetAllWeaponsTypes())
		{
			for (int i = 0; i < shipData.WeaponClassOptionsCount(type); i++)
			{
				string option = PlayerShipsState.Instance.GetWeaponClassOption(shipName, type, i);
				int level = PlayerShipsState.Instance.GetWeaponClassOptionLevelCheckedSimple(shipName, type, i, option);
				shipData.GetWeaponClassOptions(type, i).InstantiateOption(option, level);
			}
		}
	}
}
