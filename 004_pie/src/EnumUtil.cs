using System;

/// <summary>
/// Enum conversions.
/// </summary>
public static class EnumUtil
{
	/// <summary>
	/// False, with result left at its default, when value is not a defined T.
	/// </summary>
	public static bool TryFromInt<T>(int value, out T result) where T : struct, Enum
	{
		result = default(T);
		if (!Enum.IsDefined(typeof(T), value))
			return false;
		result = (T)Enum.ToObject(typeof(T), value);
		return true;
	}
}
