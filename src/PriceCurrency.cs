/// <summary>
/// The currencies a price can be in. Currency keeps balances for every one except Premium.
/// </summary>
public enum PriceCurrency
{
	Dollars,
	Gold,
	Platinum,
	Premium
}
