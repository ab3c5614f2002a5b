using UnityEngine;

/// <summary>The ship's signal flags mount.</summary>
public class ShipSignalCustomization : MonoBehaviour {}
