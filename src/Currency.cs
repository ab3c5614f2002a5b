/// <summary>
/// Reads and spends the player's dollars, gold and platinum. Each is kept in the saved data under
/// its currency's name and counts as 0 when unsaved. Spending saves the old amount minus the value,
/// so spending 30 of 100 gold saves 70.
/// </summary>
public class Currency
{
	public int Dollars() { return Amount(PriceCurrency.Dollars); }
	public int Gold() { return Amount(PriceCurrency.Gold); }
	public int Platinum() { return Amount(PriceCurrency.Platinum); }

	public void SpendDollars(int value) { Spend(PriceCurrency.Dollars, value); }
	public void SpendGold(int value) { Spend(PriceCurrency.Gold, value); }
	public void SpendPlatinum(int value) { Spend(PriceCurrency.Platinum, value); }

	private int Amount(PriceCurrency currency)
	{
		return SavedData.Instance.GetInt(SaveKeys.GetCurrencyKey(currency), 0);
	}

	private void Spend(PriceCurrency currency, int value)
	{
		SavedData.Instance.SetInt(SaveKeys.GetCurrencyKey(currency), Amount(currency) - value);
	}
}
