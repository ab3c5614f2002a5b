/*
 * Converts a ship loadout into Photon custom-property hashtables and back. ComposeUserProperties
 * writes the local player's ship, level, customization, specification levels, weapon option levels
 * and shell counts under short string keys. The readers decode those entries into specification,
 * shell, torpedo and weapon setups, and GetClearPreps builds a table that nulls every known key
 * present. Each key comes from one getter shared by writer and readers, so renaming a key makes
 * older tables unreadable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;

public class PhotonPlayerPropertiesHelper {

	/// <summary>
	/// Key strings are kept short because they travel with every property update. The readers and
	/// GetClearPreps use these same getters.
	/// </summary>
	public static string GetPlayerInGameIDKey () {
		return "pig";
	}

	public static string GetPlayerInTeamIDKey () {
		return "pit";
	}

	public static string GetShipNameKey () {
		return "sn";
	}

	public static string GetPlayerLevelKey () {
		return "pl";
	}

	public static string GetShipFlagKey () {
		return "fg";
	}

	public static string GetShipSignalKey () {
		return "sg";
	}

	public static string GetShipCamoKey () {
		return "cm";
	}

	public static string GetActiveShellTypeKey () {
		return "ast";
	}

	public static string GetActiveSpreadTypeKey () {
		return "aspt";
	}

	/// <summary>
	/// Covers the six specification types. An unknown value is reported through CSLog and null is
	/// returned.
	/// </summary>
	public static string GetSpecificationKey (ShipSpecificationType specification) {
		if (specification == ShipSpecificationType.HP) {
			return "sh";
		} else if (specification == ShipSpecificationType.Speed) {
			return "ss";
		} else if (specification == ShipSpecificationType.Turn) {
			return "st";
		} else if (specification == ShipSpecificationType.Radar) {
			return "sr";
		} else if (specification == ShipSpecificationType.CarrierWarplanesCount) {
			return "sc";
		} else if (specification == ShipSpecificationType.InterceptorsCount) {
			return "si";
		} else  {
			CSLog.ThrowException ("Unknown specification:" + (int)specification);
		}
		return null;
	}

	/// <summary>
	/// The key is a type prefix, the class index, a dot, and the number that follows the option's
	/// name prefix. For example, MainGun, class 2, "Turret7" gives "wm2.7". int.Parse drops leading
	/// zeros and needs the rest of the name to be numeric. Warplanes and interceptors strip the
	/// same "Warplane" prefix but get different key prefixes.
	/// </summary>
	public static string GetWeaponClassOptionKey (ShipWeaponType weaponType, int classIndex, string optionName) {
		if (weaponType == ShipWeaponType.MainGun) {
			return "wm" + classIndex + "." + int.Parse (optionName.Remove (0, ("Turret").Length));
		} else if (weaponType == ShipWeaponType.SecondGun) {
			return "ws" + classIndex + "." + int.Parse (optionName.Remove (0, ("Turret").Length));
		} else if (weaponType == ShipWeaponType.Torpedo) {
			return "wt" + classIndex + "." + int.Parse (optionName.Remove (0, ("Torpedo").Length));
		} else if (weaponType == ShipWeaponType.CarrierWarplane) {
			return "wc" + classIndex + "." + int.Parse (optionName.Remove (0, ("Warplane").Length));
		} else if (weaponType == ShipWeaponType.Interceptor) {
			return "wi" + classIndex + "." + int.Parse (optionName.Remove (0, ("Warplane").Length));
		} else {
			CSLog.ThrowException ("Unknown weapon type:" + (int)weaponType);
		}
		return null;
	}

	/// <summary>
	/// Each shell type has its own count key.
	/// </summary>
	public static string GetShellsCountKey (ShellType shellType) {
		if (shellType == ShellType.ArmorPiercing) {
			return "shell_ap";
		} else if (shellType == ShellType.HiExplosive) {
			return "shell_he";
		} else  {
			CSLog.ThrowException ("Unknown shell type:" + (int)shellType);
		}
		return null;
	}
	
	/// <summary>
	/// The cast unboxes, so the key must be present and hold an int; check HasPlayerInGameID first.
	/// </summary>
	public static int GetPlayerInGameID (ExitGames.Client.Photon.Hashtable table) {
		return (int)table [GetPlayerInGameIDKey ()];
	}

	/// <summary>
	/// A key holding null counts as absent, which matches the null entries produced by
	/// GetClearPreps.
	/// </summary>
	public static bool HasPlayerInGameID (ExitGames.Client.Photon.Hashtable table) {
		string key = GetPlayerInGameIDKey ();
		return table.ContainsKey (key) && table [key] != null;
	}

	public static int GetPlayerInTeamID (ExitGames.Client.Photon.Hashtable table) {
		return (int)table [GetPlayerInTeamIDKey ()];
	}

	public static bool HasPlayerInTeamID (ExitGames.Client.Photon.Hashtable table) {
		string key = GetPlayerInTeamIDKey ();
		return table.ContainsKey (key) && table [key] != null; 
	}
	
	public static string GetShipName (ExitGames.Client.Photon.Hashtable table) {
		return (string)table [GetShipNameKey ()];
	}
	
	public static int GetPlayerLevel (ExitGames.Client.Photon.Hashtable table) {
		return (int)table [GetPlayerLevelKey ()];
	}
	
	public static string GetFlag (ExitGames.Client.Photon.Hashtable table) {
		return (string)table [GetShipFlagKey ()];
	}
	
	public static string GetSignal (ExitGames.Client.Photon.Hashtable table) {
		return (string)table [GetShipSignalKey ()];
	}
	
	public static string GetCamouflage (ExitGames.Client.Photon.Hashtable table) {
		return (string)table [GetShipCamoKey ()];
	}

	/// <summary>
	/// This key is a literal rather than a getter, and GetClearPreps adds the same literal by hand.
	/// </summary>
	public static bool HasPlayerTeam (ExitGames.Client.Photon.Hashtable table) {
		string key = "team";
		return table.ContainsKey (key) && table [key] != null; 
	}


	/// <summary>
	/// The result maps to null every known key the input table holds. Keys that are absent are left
	/// out, so the result is empty when the table has none of them.
	/// </summary>
	public static ExitGames.Client.Photon.Hashtable GetClearPreps (ExitGames.Client.Photon.Hashtable table) {
		ExitGames.Client.Photon.Hashtable resultHash = new ExitGames.Client.Photon.Hashtable ();
		List<string> keysList = new List<string> ();

		keysList.Add (GetPlayerInGameIDKey ());
		keysList.Add (GetPlayerInTeamIDKey ());
		keysList.Add (GetShipNameKey ());
		keysList.Add (GetPlayerLevelKey ());
		keysList.Add ("team");
		keysList.Add (GetShipFlagKey ());
		keysList.Add (GetShipSignalKey ());
		keysList.Add (GetShipCamoKey ());
		keysList.Add (GetActiveShellTypeKey ());
		keysList.Add (GetActiveSpreadTypeKey ()); 

		//-------------------------------------------------- Ship Specifications
		List<ShipSpecificationType> specList = ShipSpecificationMethods.GetAllSpecifications();
		foreach (ShipSpecificationType type in specList) {
			keysList.Add (GetSpecificationKey(type));
		}
		
		//-------------------------------------------------- Ship Weapons
		List<ShipWeaponType> weaponTypes = ShipWeaponTypeMethods.GetAllWeaponsTypes ();
		foreach (ShipWeaponType type in weaponTypes) {	
			// Six weapon classes (0 to 5) are checked for each weapon type, whatever the ship has.
			for (int i = 0; i < 6; i++) {
				int optionsCount = 0;
				string shortOptionName = null;
				if (type == ShipWeaponType.MainGun) {
					// These counts must equal the ones in GetWeaponClassOptionAndLevel. For
					// MainGun, 6 classes × 118 options gives 708 candidate keys.
					optionsCount = 118;
					shortOptionName = "Turret";
				} else if (type == ShipWeaponType.SecondGun) {
					optionsCount = 118;
					shortOptionName = "Turret";
				} else if (type == ShipWeaponType.Torpedo) {
					optionsCount = 4 * 2;
					shortOptionName = "Torpedo";
				} else if (type == ShipWeaponType.CarrierWarplane) {
					optionsCount = 6 * 2;
					shortOptionName = "Warplane";
				} else if (type == ShipWeaponType.Interceptor) {
					optionsCount = 6 * 2;
					shortOptionName = "Warplane";
				} else {
					CSLog.ThrowException ("Unknown weapon type:" + (int)type);
				}
				// Option numbers start at 1. Names are rebuilt as prefix plus number, for example
				// "Torpedo3", and then turned into keys such as "wt0.3".
				for (int j = 1; j <= optionsCount; j++) {
					keysList.Add (GetWeaponClassOptionKey (type, i, shortOptionName + j));
				}
			}
		}

		//--------------------------------------------------Shell types
		
		List<ShellType> shellTypes = ShellTypeMethods.GetAllShellTypes ();
		foreach (ShellType type in shellTypes) {
			keysList.Add (GetShellsCountKey (type));
		}
		
		/////////// Finally
		for (int i = 0; i < keysList.Count; i++) {
			if (table.ContainsKey (keysList [i])) {
				resultHash [keysList [i]] = null;
			}
		}
		return resultHash;
		
	}


	/// <summary>
	/// Builds the local player's full property table from the ship currently in use.
	/// </summary>
	public static ExitGames.Client.Photon.Hashtable ComposeUserProperties () {
		string shipName = PlayerShipsState.Instance.GetCurrentInUseShip ();
		ShipData shipData = ShipsData.Instance.GetShipData (shipName);
		ExitGames.Client.Photon.Hashtable profileProperties = new ExitGames.Client.Photon.Hashtable ();
		
		profileProperties [GetShipNameKey ()] = shipName;
		profileProperties [GetPlayerLevelKey ()] = GameData.Instance.GetPlayerData().CurrentLevel();
		
		string flag = PlayerShipsState.Instance.GetCustomizeClassOption (shipName, ShipCustomizationType.Flags);
		profileProperties [GetShipFlagKey ()] = flag;
		
		string signal = PlayerShipsState.Instance.GetCustomizeClassOption (shipName, ShipCustomizationType.Signals);
		profileProperties [GetShipSignalKey ()] = signal;
		
		string camo = PlayerShipsState.Instance.GetCustomizeClassOption (shipName, ShipCustomizationType.Camouflage);
		profileProperties [GetShipCamoKey ()] = camo;

		ShellType shellType = GameData.Instance.GetShells ().ActiveShellType (shipName);
		// Enums are stored as ints, and GetShipInitialShells and GetShipInitialTorpedoes cast them
		// back.
		profileProperties [GetActiveShellTypeKey ()] = (int)shellType;

		TorpedoSpreadType spreadType = GameData.Instance.GetTorpedoes ().ActiveSpreadType (shipName);
		profileProperties [GetActiveSpreadTypeKey ()] = (int)spreadType;
		
		//-------------------------------------------------- Ship Specifications
		List<ShipSpecificationType> specList = ShipSpecificationMethods.GetAllSpecifications();
		foreach (ShipSpecificationType type in specList) {
			// Only specifications valid for this ship are written, so readers fall back to
			// defaults for the rest.
			if (shipData.IsValidSpecification (type)) {
				profileProperties [GetSpecificationKey (type)] = PlayerShipsState.Instance.GetSpecificationLevelCheckedSimple (shipName, type);
			}
		}

		//-------------------------------------------------- Ship Weapons
		List<ShipWeaponType> weaponTypes = ShipWeaponTypeMethods.GetAllWeaponsTypes ();
		foreach (ShipWeaponType type in weaponTypes) {	
			// One entry is written per class the ship has, keyed by the option chosen in that
			// class, with that option's level as the value.
			for (int i = 0; i < shipData.WeaponClassOptionsCount (type); i++) {
				string option = PlayerShipsState.Instance.GetWeaponClassOption (shipName, type, i);
				int level = PlayerShipsState.Instance.GetWeaponClassOptionLevelCheckedSimple (shipName, type, i, option);
				profileProperties [GetWeaponClassOptionKey (type, i, option)] = level;
			}
		}

		//-------------------------------------------------- Ship Shell Types
		
		List<ShellType> shellTypes = ShellTypeMethods.GetAllShellTypes ();
		foreach (ShellType type in shellTypes) {
			// Every shell type gets a count entry, whatever count the settings return for it.
			profileProperties[GetShellsCountKey (type)] = GameData.Instance.GetShells ().ShellsCount (shipName, type);
		}
		
		return profileProperties;
	}
	
	/// <summary>
	/// Starts from defaults and overrides each specification whose key is present. The values must
	/// be boxed ints.
	/// </summary>
	public static ShipSpecificationsLevel GetSpecificationsLevel (ExitGames.Client.Photon.Hashtable table) {
		ShipSpecificationsLevel specLevel = new ShipSpecificationsLevel ();
		specLevel.InitDefault ();

		object value = null;
		if (table.TryGetValue (GetSpecificationKey (ShipSpecificationType.HP), out value)) {
			specLevel.SetHPSpecificationLevel ((int)value);
		}
		
		if (table.TryGetValue (GetSpecificationKey (ShipSpecificationType.Speed), out value)) {
			specLevel.SetSpeedSpecificationLevel ((int)value);
		}
		
		if (table.TryGetValue (GetSpecificationKey (ShipSpecificationType.Turn), out value)) {
			specLevel.SetTurnSpecificationLevel ((int)value);
		}
		
		if (table.TryGetValue (GetSpecificationKey (ShipSpecificationType.Radar), out value)) {
			specLevel.SetRadarSpecificationLevel ((int)value);
		}
		
		if (table.TryGetValue (GetSpecificationKey (ShipSpecificationType.CarrierWarplanesCount), out value)) {
			specLevel.SetCarrierWarplanesCountSpecificationLevel ((int)value);
		}
		
		if (table.TryGetValue (GetSpecificationKey (ShipSpecificationType.InterceptorsCount), out value)) {
			specLevel.SetInterceptorsCountSpecificationLevel ((int)value);
		}

		return specLevel;
	}

	/// <summary>
	/// Reverses GetWeaponClassOptionKey by trying option numbers 1 to the type's count under the
	/// class's key prefix. The first key found gives both the option name and its level.
	/// </summary>
	public static string GetWeaponClassOptionAndLevel (ExitGames.Client.Photon.Hashtable table, ShipWeaponType weaponType, int classIndex, out int level) {
		int optionsCount = 0;
		string shortKeyName = null;
		string shortOptionName = null;
		if (weaponType == ShipWeaponType.MainGun) {
			optionsCount = 118;
			shortKeyName = "wm";
			shortOptionName = "Turret";
		} else if (weaponType == ShipWeaponType.SecondGun) {
			optionsCount = 118;
			shortKeyName = "ws";
			shortOptionName = "Turret";
		} else if (weaponType == ShipWeaponType.Torpedo) {
			optionsCount = 4 * 2;
			shortKeyName = "wt";
			shortOptionName = "Torpedo";
		} else if (weaponType == ShipWeaponType.CarrierWarplane) {
			optionsCount = 6 * 2;
			shortKeyName = "wc";
			shortOptionName = "Warplane";
		} else if (weaponType == ShipWeaponType.Interceptor) {
			optionsCount = 6 * 2;
			shortKeyName = "wi";
			shortOptionName = "Warplane";
		} else {
			CSLog.ThrowException ("Unknown weapon type:" + (int)weaponType);
		}
		
		// For example, Torpedo class 1 gives the prefix "wt1.", so a table entry "wt1.3" = 2
		// returns "Torpedo3" with level 2.
		shortKeyName = shortKeyName + classIndex + ".";
		
		object value = null;
		for (int i = 1; i <= optionsCount; i++) {
			if (table.TryGetValue (shortKeyName + i, out value)) {
				level = (int)value;
				return shortOptionName + i;
			}
		}

		// With no matching key the result is null and the level is 0.
		level = 0;
		return null;
	}

	/// <summary>
	/// The active shell type and each shell count are applied only when their keys exist;
	/// everything else keeps the new object's defaults.
	/// </summary>
	public static ShipInitialShells GetShipInitialShells (ExitGames.Client.Photon.Hashtable table) {
		ShipInitialShells initialShells = new ShipInitialShells ();
		
		// TryGetValue overwrites this value either way, so the 0 is never read.
		object value =  0;
		if (table.TryGetValue (GetActiveShellTypeKey (), out value)) {
			initialShells.SetActiveShellType ((ShellType)value);
		}

		List<ShellType> shellTypes = ShellTypeMethods.GetAllShellTypes ();
		foreach (ShellType type in shellTypes) {
			object shellsValue =  0;
			if (table.TryGetValue (GetShellsCountKey (type), out shellsValue)) {
				initialShells.SetShellsCount (type, (int)shellsValue);
			}
		}
		
		return initialShells;
	}

	/// <summary>
	/// Only the active spread type is carried over, and only when its key exists.
	/// </summary>
	public static ShipInitialTorpedoes GetShipInitialTorpedoes (ExitGames.Client.Photon.Hashtable table) {
		ShipInitialTorpedoes initialTorpedoes = new ShipInitialTorpedoes ();
		
		object value =  0;
		if (table.TryGetValue (GetActiveSpreadTypeKey (), out value)) {
			initialTorpedoes.SetActiveSpreadType ((TorpedoSpreadType)value);
		}
		
		return initialTorpedoes;
	}

	/// <summary>
	/// Runs over the classes of the ship's own data. Each class gets the option and level decoded
	/// from the table, which are null and 0 when the table lacks that class.
	/// </summary>
	public static void InstantiateWeapons (ExitGames.Client.Photon.Hashtable table, Ship ship) {
		ShipData shipData = ship.GetShipData ();
		List<ShipWeaponType> weaponTypes = ShipWeaponTypeMethods.GetAllWeaponsTypes ();
		foreach (ShipWeaponType type in weaponTypes) {	
			for (int i = 0; i < shipData.WeaponClassOptionsCount (type); i++) {
				int newLevel = 0;
				string newOption = GetWeaponClassOptionAndLevel (table, type, i, out newLevel);
				shipData.GetWeaponClassOptions (type, i).InstantiateOption (newOption, newLevel);
			}
		}
	}
}
