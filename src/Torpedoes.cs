/// <summary>
/// Reads a ship's saved spread choice; Narrow when nothing is saved, since the default is 0.
/// </summary>
public class Torpedoes
{
	public TorpedoSpreadType ActiveSpreadType(string shipName)
	{
		return (TorpedoSpreadType)SavedData.Instance.GetInt(SaveKeys.GetActiveSpreadTypeKey(shipName), 0);
	}
}
