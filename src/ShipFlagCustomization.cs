using UnityEngine;

/// <summary>The ship's flag mount.</summary>
public class ShipFlagCustomization : MonoBehaviour {}
