/*
 * Weapon kinds, with a list of all of them. ShipData uses that list to give each kind an empty
 * class list before it parses the classes.
 */
using System;
using System.Collections.Generic;

public enum ShipWeaponType
{
	MainGun,
	SecondGun,
	Torpedo,
	CarrierWarplane,
	Interceptor
}

public static class ShipWeaponTypeMethods
{
	public static List<ShipWeaponType> GetAllWeaponsTypes()
	{
		return new List<ShipWeaponType>(Enum.GetValues<ShipWeaponType>());
	}
}
