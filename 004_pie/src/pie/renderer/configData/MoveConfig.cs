using solnerex.core.data.composition;

namespace pie.renderer.configData
{
	/// <summary>
	/// Marks a card that a motion is moving, so other requesters wait for it to finish.
	/// </summary>
	public class MoveConfig : DataComponent
	{
		public bool InMotion;
	}
}
