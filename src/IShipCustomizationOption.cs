/// <summary>
/// A buyable customization option: its name, price and store product id, and whether a given ship
/// owns it.
/// </summary>
public interface IShipCustomizationOption
{
	string GetName();
	Price GetPrice();
	string GetProductId();
	bool IsPurchased(string shipName);
}
