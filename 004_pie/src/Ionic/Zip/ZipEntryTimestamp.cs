/*
 * Timestamp kinds as bit flags, so they combine, e.g. DOS | Unix gives 5, and None (0) means no
 * bit set.
 */
using System;

namespace Ionic.Zip
{
	[Flags]
	public enum ZipEntryTimestamp
	{
		None = 0,
		DOS = 1,
		Windows = 2,
		Unix = 4,
		InfoZip1 = 8
	}
}
