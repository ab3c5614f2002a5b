/// <summary>The keys of the saved data (PlayerPrefs).</summary>
public static class SaveKeys
{
	public static string GetLastGPSConnectionResultKey() { return "LastGPSConnectionResult"; }
	public static string GetCloudSnapshotKey() { return "CloudSave"; }
	public static string GetPlayerNameKey() { return "PlayerName"; }
	public static string GetRankKey() { return "Rank"; }
	/// <summary>
	/// Statistics fields are keyed as group.field.
	/// </summary>
	public static string GetStatisticsKey(string statistics, string field) { return statistics + "." + field; }
	/// <summary>
	/// The key is the currency's enum name, such as "Gold", so renaming a PriceCurrency member
	/// moves its saved balance.
	/// </summary>
	public static string GetCurrencyKey(PriceCurrency currency) { return currency.ToString(); }
	public static string GetSFXVolumeKey() { return "SFXVolume"; }
	public static string GetBGMVolumeKey() { return "BGMVolume"; }
	public static string GetCurrentInUseShipKey() { return "CurrentInUseShip"; }
	/// <summary>
	/// This ship.type form is shared with the specification level and shell count keys. They stay
	/// apart only while the ShipCustomizationType, ShipSpecificationType and ShellType member names
	/// differ.
	/// </summary>
	public static string GetCustomizeClassOptionKey(string ship, ShipCustomizationType type) { return ship + "." + type; }
	public static string GetCustomizationClassOptionPurchasedKey(string ship, ShipCustomizationType type, string option) { return ship + "." + type + "." + option + ".Purchased"; }
	public static string GetSpecificationLevelKey(string ship, ShipSpecificationType type) { return ship + "." + type; }
	/// <summary>
	/// No dot separates the type and the index, so class 0 of MainGun on ship S is "S.MainGun0".
	/// The level key adds ".option" to that.
	/// </summary>
	public static string GetWeaponClassOptionKey(string ship, ShipWeaponType type, int index) { return ship + "." + type + index; }
	public static string GetWeaponClassOptionLevelKey(string ship, ShipWeaponType type, int index, string option) { return ship + "." + type + index + "." + option; }
	public static string GetActiveShellTypeKey(string ship) { return ship + ".ActiveShellType"; }
	public static string GetShellsCountKey(string ship, ShellType type) { return ship + "." + type; }
	public static string GetActiveSpreadTypeKey(string ship) { return ship + ".ActiveSpreadType"; }
}
