/*
 * Keeps the levels in an array indexed by each specification's enum number. InitDefault must run
 * first, because the setters and GetSpecificationLevel use the array it allocates.
 */
using System;

/// <summary>The level of each specification of a ship in battle.</summary>
public class ShipSpecificationsLevel
{
	private int[] mLevels;

	public void InitDefault()
	{
		// Makes one slot per enum member, each set to 0. This works only while the members are
		// numbered 0, 1, 2 and so on without gaps.
		mLevels = new int[Enum.GetValues<ShipSpecificationType>().Length];
	}

	public void SetHPSpecificationLevel(int level) { mLevels[(int)ShipSpecificationType.HP] = level; }
	public void SetSpeedSpecificationLevel(int level) { mLevels[(int)ShipSpecificationType.Speed] = level; }
	public void SetTurnSpecificationLevel(int level) { mLevels[(int)ShipSpecificationType.Turn] = level; }
	public void SetRadarSpecificationLevel(int level) { mLevels[(int)ShipSpecificationType.Radar] = level; }
	public void SetCarrierWarplanesCountSpecificationLevel(int level) { mLevels[(int)ShipSpecificationType.CarrierWarplanesCount] = level; }
	public void SetInterceptorsCountSpecificationLevel(int level) { mLevels[(int)ShipSpecificationType.InterceptorsCount] = level; }

	public int GetSpecificationLevel(ShipSpecificationType specification)
	{
		// A value outside the enum's range throws IndexOutOfRangeException.
		return mLevels[(int)specification];
	}
}
