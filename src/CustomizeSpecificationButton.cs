using UnityEngine;

/// <summary>A tab of the Customize scene: which kind of customization it shows.</summary>
public class CustomizeSpecificationButton : MonoBehaviour
{
	[SerializeField] private ShipCustomizationType mSpecificationType;

	public ShipCustomizationType GetSpecificationType()
	{
		return mSpecificationType;
	}
}
