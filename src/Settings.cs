/// <summary>
/// Sound and music volumes read from the saved data, each 1.0 when nothing is saved.
/// </summary>
public class Settings
{
	public float CurrentSFXVolume()
	{
		return SavedData.Instance.GetFloat(SaveKeys.GetSFXVolumeKey(), 1.0f);
	}

	public float CurrentBGMVolume()
	{
		return SavedData.Instance.GetFloat(SaveKeys.GetBGMVolumeKey(), 1.0f);
	}
}
