/*
 * Comparison operators, each tagged with its symbol through a Description attribute; reading the
 * symbol takes reflection, since ToString gives the member name.
 */
namespace Ionic
{
	internal enum ComparisonOperator
	{
		[System.ComponentModel.Description(">")]
		GreaterThan,
		[System.ComponentModel.Description(">=")]
		GreaterThanOrEqualTo,
		[System.ComponentModel.Description("<")]
		LesserThan,
		[System.ComponentModel.Description("<=")]
		LesserThanOrEqualTo,
		[System.ComponentModel.Description("=")]
		EqualTo,
		[System.ComponentModel.Description("!=")]
		NotEqualTo
	}
}
