/*
 * Ship specifications, whose numbers ShipSpecificationsLevel uses as array indexes, with a list of
 * all of them.
 */
using System;
using System.Collections.Generic;

public enum ShipSpecificationType
{
	HP,
	Speed,
	Turn,
	Radar,
	CarrierWarplanesCount,
	InterceptorsCount
}

public static class ShipSpecificationMethods
{
	public static List<ShipSpecificationType> GetAllSpecifications()
	{
		return new List<ShipSpecificationType>(Enum.GetValues<ShipSpecificationType>());
	}
}
