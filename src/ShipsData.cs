using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The ships, from Resources/Ships.txt: a line a ship, "Name;Type=Option,Option;...", with a field
/// a weapon class. The first ship is the one in use until another is saved.
/// </summary>
public class ShipsData
{
	private static ShipsData sInstance = null;

	public static ShipsData Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new ShipsData();
			}
			return sInstance;
		}
	}

	private List<string[]> mShips = Resources.Load<TextAsset>("Ships").text
		.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
		.Select(line => line.Split(';')).ToList();

	public string GetFirstShipName()
	{
		return mShips[0][0];
	}

	/// <summary>A new ShipData at each call, so that each placed ship holds its own weapons.</summary>
	public ShipData GetShipData(string name)
	{
		return new ShipData(mShips.Find(fields => fields[0] == name).Skip(1));
	}
}
