/*
 * Conjunction kinds; NONE is 0, so it is the default value.
 */
namespace Ionic
{
	internal enum LogicalConjunction
	{
		NONE,
		AND,
		OR,
		XOR
	}
}
