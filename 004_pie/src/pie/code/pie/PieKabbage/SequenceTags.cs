/*
 * Tag values 1 and 2, leaving 0 without a member; a zeroed value is neither tag.
 */
namespace pie.code.pie.PieKabbage
{
	public enum SequenceTags
	{
		ComeIntoPlay = 1,
		Bounce = 2
	}
}
