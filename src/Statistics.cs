using System.Reflection;

/// <summary>
/// Combat statistics: each int field of a subclass is loaded from the saved data under
/// "ClassName.field". Battle code, outside this program, writes them.
/// </summary>
public class Statistics
{
	public void Load()
	{
		foreach (FieldInfo field in GetType().GetFields())
		{
			field.SetValue(this, SavedData.Instance.GetInt(SaveKeys.GetStatisticsKey(GetType().Name, field.Name), 0));
		}
	}
}
