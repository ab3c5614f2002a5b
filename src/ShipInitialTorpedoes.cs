/// <summary>The torpedo spread a ship starts a battle with.</summary>
public class ShipInitialTorpedoes
{
	private TorpedoSpreadType mActiveSpreadType;

	public void SetActiveSpreadType(TorpedoSpreadType type) { mActiveSpreadType = type; }
	public TorpedoSpreadType GetActiveSpreadType() { return mActiveSpreadType; }
}
