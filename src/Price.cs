/// <summary>
/// An amount paired with the currency it is paid in. Both are fixed when the price is made.
/// </summary>
public class Price
{
	private int mValue;
	private PriceCurrency mCurrency;

	public Price(int value, PriceCurrency currency)
	{
		mValue = value;
		mCurrency = currency;
	}

	public int GetValue() { return mValue; }
	public PriceCurrency GetCurrency() { return mCurrency; }
}
