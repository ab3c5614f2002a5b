/// <summary>A weapon class of a ship: the options it may mount, and the one it mounts.</summary>
public class ShipWeaponClassOptions
{
	private string[] mOptions;
	private string mOption = null;
	private int mLevel = 0;

	public ShipWeaponClassOptions(string[] options)
	{
		mOptions = options;
	}

	public string GetDefaultOption()
	{
		return mOptions[0];
	}

	/// <summary>That option, at that level, becomes the class's weapon; null leaves none.</summary>
	public void InstantiateOption(string option, int level)
	{
		mOption = option;
		mLevel = level;
	}

	public string GetInstantiatedOption(out int level)
	{
		level = mLevel;
		return mOption;
	}
}
