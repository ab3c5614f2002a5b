/// <summary>The tab that the market scene opens on.</summary>
public static class MarketTabs
{
	public enum Tab
	{
		Dollars,
		Gold
	}

	private static Tab sCurrentTab = Tab.Dollars;

	public static void SetCurrentTab(Tab tab)
	{
		sCurrentTab = tab;
	}

	public static Tab GetCurrentTab()
	{
		return sCurrentTab;
	}
}
