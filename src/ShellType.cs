/*
 * Shell kinds, with a list of all of them in value order.
 */
using System;
using System.Collections.Generic;

public enum ShellType
{
	ArmorPiercing,
	HiExplosive
}

public static class ShellTypeMethods
{
	public static List<ShellType> GetAllShellTypes()
	{
		return new List<ShellType>(Enum.GetValues<ShellType>());
	}
}
