/*
 * Holds the active shell type and a count for each shell type.
 */
using System.Collections.Generic;

/// <summary>The shells a ship starts a battle with.</summary>
public class ShipInitialShells
{
	private ShellType mActiveShellType;
	private Dictionary<ShellType, int> mShellsCount = new Dictionary<ShellType, int>();

	public void SetActiveShellType(ShellType type) { mActiveShellType = type; }
	public void SetShellsCount(ShellType type, int count) { mShellsCount[type] = count; }

	public ShellType GetActiveShellType() { return mActiveShellType; }

	public int GetShellsCount(ShellType type)
	{
		int count;
		// An unset type gives 0, because TryGetValue leaves count at its default when the key is
		// missing.
		mShellsCount.TryGetValue(type, out count);
		return count;
	}
}
