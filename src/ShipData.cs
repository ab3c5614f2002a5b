using System;
using System.Collections.Generic;
using UnityEngine;

public class ShipData
{
	private Ship mShip = null;
	private Dictionary<ShipWeaponType, List<ShipWeaponClassOptions>> mWeaponClasses = new Dictionary<ShipWeaponType, List<ShipWeaponClassOptions>>();
	private ShipFlagCustomization mFlagCustomization = null;
	private ShipSignalCustomization mSignalCustomization = null;

	/// <summary>Each weapon class as "Type=Option,Option".</summary>
	public ShipData(IEnumerable<string> weaponClasses)
	{
		foreach (ShipWeaponType type in ShipWeaponTypeMethods.GetAllWeaponsTypes())
		{
			mWeaponClasses[type] = new List<ShipWeaponClassOptions>();
		}
		foreach (string weaponClass in weaponClasses)
		{
			string[] fields = weaponClass.Split('=');
			mWeaponClasses[Enum.Parse<ShipWeaponType>(fields[0])].Add(new ShipWeaponClassOptions(fields[1].Split(',')));
		}
	}

	/// <summary>The placed ship that holds this data, with its flag and signal mounts.</summary>
	public void SetShip(Ship ship)
	{
		mShip = ship;
		mFlagCustomization = new GameObject(ship.GetName() + ".Flag").AddComponent<ShipFlagCustomization>();
		mSignalCustomization = new GameObject(ship.GetName() + ".Signal").AddComponent<ShipSignalCustomization>();
	}

	public Ship GetShip() { return mShip; }
	public ShipFlagCustomization GetShipFlagCustomization() { return mFlagCustomization; }
	public ShipSignalCustomization GetShipSignalCustomization() { return mSignalCustomization; }

	/// <summary>HP, speed, turn and radar on every ship; a count only on a ship with that kind of warplane.</summary>
	public bool IsValidSpecification(ShipSpecificationType specification)
	{
		if (specification == ShipSpecificationType.CarrierWarplanesCount)
		{
			return WeaponClassOptionsCount(ShipWeaponType.CarrierWarplane) > 0;
		}
		if (specification == ShipSpecificationType.InterceptorsCount)
		{
			return WeaponClassOptionsCount(ShipWeaponType.Interceptor) > 0;
		}
		return true;
	}

	/// <summary>The number of weapon classes of the type.</summary>
	public int WeaponClassOptionsCount(ShipWeaponType type)
	{
		return mWeaponClasses[type].Count;
	}

	public ShipWeaponClassOptions GetWeaponClassOptions(ShipWeaponType type, int classIndex)
	{
		return mWeaponClasses[type][classIndex];
	}
}
