/// <summary>
/// A spread choice saved as its int: Narrow is 0 and Wide is 1.
/// </summary>
public enum TorpedoSpreadType
{
	Narrow,
	Wide
}
