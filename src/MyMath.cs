/*
 * Tests whether a float is zero within a tolerance.
 */
using System;

public static class MyMath
{
	public static bool IsZero(float value, float epsilon)
	{
		// The bound is strict, so IsZero(0.1f, 0.1f) is false.
		return Math.Abs(value) < epsilon;
	}
}
