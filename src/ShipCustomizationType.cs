/// <summary>
/// The customization kinds. Program gives them, in this order, to the three Customize tabs.
/// </summary>
public enum ShipCustomizationType
{
	Flags,
	Signals,
	Camouflage
}
