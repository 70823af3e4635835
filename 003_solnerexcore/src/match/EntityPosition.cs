using solnerex.core.data.composition;

namespace solnerex.core.match
{
	/// <summary>
	/// Where an entity sits among its parent's children: the server's position and the one the
	/// player controls; either may be unknown.
	/// </summary>
	public class EntityPosition : DataComponent
	{
		public int? PositionInParent;
		public int? ControlledPositionInParent;
	}
}
