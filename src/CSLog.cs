/*
 * Throws a plain Exception carrying the message, so the call never returns normally.
 */
using System;

public static class CSLog
{
	public static void ThrowException(string message)
	{
		throw new Exception(message);
	}
}
