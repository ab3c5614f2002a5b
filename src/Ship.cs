using UnityEngine;

/// <summary>A placed ship; its GameObject bears the ship's name.</summary>
public class Ship : MonoBehaviour
{
	private ShipData mShipData;

	public void SetShipData(ShipData shipData)
	{
		mShipData = shipData;
		shipData.SetShip(this);
	}

	public string GetName() { return name; }
	public ShipData GetShipData() { return mShipData; }
}
