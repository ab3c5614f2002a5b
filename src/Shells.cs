/// <summary>
/// A ship's saved shell choice and counts. The active type is stored as its enum number and is 0,
/// ArmorPiercing, when unsaved.
/// </summary>
public class Shells
{
	public ShellType ActiveShellType(string shipName)
	{
		return (ShellType)SavedData.Instance.GetInt(SaveKeys.GetActiveShellTypeKey(shipName), 0);
	}

	public int ShellsCount(string shipName, ShellType type)
	{
		return SavedData.Instance.GetInt(SaveKeys.GetShellsCountKey(shipName, type), 0);
	}
}
