using System;
using System.Collections.Generic;

/// <summary>
/// The one Guid comparer the trade code keys its sets and dictionaries with.
/// </summary>
public static class GuidComparer
{
	public static readonly IEqualityComparer<Guid> Comparer = EqualityComparer<Guid>.Default;
}
