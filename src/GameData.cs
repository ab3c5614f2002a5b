/// <summary>The player's game data; each part reads and writes the saved data.</summary>
public class GameData
{
	private static GameData sInstance = null;

	public static GameData Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new GameData();
			}
			return sInstance;
		}
	}

	/// <summary>A fresh instance that reads the saved data anew, as after a cloud load.</summary>
	public static void Recreate()
	{
		sInstance = new GameData();
	}

	private PlayerData mPlayerData = new PlayerData();
	private Settings mSettings = new Settings();
	private Currency mCurrency = new Currency();
	private Shells mShells = new Shells();
	private Torpedoes mTorpedoes = new Torpedoes();

	public PlayerData GetPlayerData() { return mPlayerData; }
	public Settings GetSettings() { return mSettings; }
	public Currency GetCurrency() { return mCurrency; }
	public Shells GetShells() { return mShells; }
	public Torpedoes GetTorpedoes() { return mTorpedoes; }
}
