/*
 * Checks how a ship's saved set-up is packed into a Photon hashtable of player properties and read
 * back. Saved values for the Destroyer are written first, and ComposeUserProperties builds the
 * table from them. The getters and InstantiateWeapons must then recover the same option names,
 * levels and shell counts. Two further tests cover clearing known keys and the error for an
 * unknown weapon type.
 */
using System;
using ExitGames.Client.Photon;
using Xunit;

public class PhotonPlayerPropertiesTests : GameTest
{
	[Fact]
	public void ShipSetUpGoesThroughThePropertiesAndBack()
	{
		SavedData.Instance.SetString(SaveKeys.GetWeaponClassOptionKey("Destroyer", ShipWeaponType.MainGun, 0), "Turret2");
		SavedData.Instance.SetInt(SaveKeys.GetWeaponClassOptionLevelKey("Destroyer", ShipWeaponType.MainGun, 0, "Turret2"), 3);
		SavedData.Instance.SetInt(SaveKeys.GetSpecificationLevelKey("Destroyer", ShipSpecificationType.HP), 4);
		SavedData.Instance.SetString(SaveKeys.GetCustomizeClassOptionKey("Destroyer", ShipCustomizationType.Flags), "Flag2");
		SavedData.Instance.SetInt(SaveKeys.GetShellsCountKey("Destroyer", ShellType.ArmorPiercing), 20);

		// The assertions below pin the exact short keys, so renaming a key changes what readers of
		// the table find. No sc entry is expected from this set-up.
		Hashtable table = PhotonPlayerPropertiesHelper.ComposeUserProperties();

		Assert.Equal("Flag2", table["fg"]);
		Assert.Equal(4, table["sh"]);
		Assert.Equal(3, table["wm0.2"]);
		Assert.Equal(20, table["shell_ap"]);
		Assert.False(table.ContainsKey("sc"));
		Assert.Equal("Destroyer", PhotonPlayerPropertiesHelper.GetShipName(table));
		Assert.Equal("Flag2", PhotonPlayerPropertiesHelper.GetFlag(table));
		int level;
		Assert.Equal("Turret2", PhotonPlayerPropertiesHelper.GetWeaponClassOptionAndLevel(table, ShipWeaponType.MainGun, 0, out level));
		Assert.Equal(3, level);
		Assert.Equal(4, PhotonPlayerPropertiesHelper.GetSpecificationsLevel(table).GetSpecificationLevel(ShipSpecificationType.HP));
		Assert.Equal(20, PhotonPlayerPropertiesHelper.GetShipInitialShells(table).GetShellsCount(ShellType.ArmorPiercing));

		// A ship must first exist in the menu so that InstantiateWeapons has a ship to apply the
		// table's weapon options to.
		MenuShipController.Instance.InstantiateCurrentInUseShip();
		Ship ship = MenuShipController.Instance.GetCurrentShip();
		PhotonPlayerPropertiesHelper.InstantiateWeapons(table, ship);
		Assert.Equal("Turret2", ship.GetShipData().GetWeaponClassOptions(ShipWeaponType.MainGun, 0).GetInstantiatedOption(out level));
		Assert.Equal(3, level);
	}

	[Fact]
	public void ClearPrepsNullsOnlyTheKnownKeysTheTableHolds()
	{
		// Of the four keys, fg, wi5.12 and shell_he are expected to be recognised and other is
		// not. That is why the cleared table holds three entries.
		Hashtable table = new Hashtable { { "fg", "Flag2" }, { "wi5.12", 1 }, { "shell_he", 7 }, { "other", 1 } };

		Hashtable clear = PhotonPlayerPropertiesHelper.GetClearPreps(table);

		Assert.Equal(3, clear.Count);
		Assert.True(clear.ContainsKey("wi5.12"));
		// A recognised key is kept in the cleared table, with a null value.
		Assert.Null(clear["fg"]);
		Assert.False(clear.ContainsKey("other"));
	}

	[Fact]
	public void UnknownWeaponTypeThrows()
	{
		// An undeclared enum value such as 99 makes the key lookup throw a plain Exception, and
		// its message ends with that number.
		Exception error = Assert.Throws<Exception>(() => PhotonPlayerPropertiesHelper.GetWeaponClassOptionKey((ShipWeaponType)99, 0, "Turret1"));
		Assert.Equal("Unknown weapon type:99", error.Message);
	}
}
