using solnerex.core.data.composition;
using UnityEngine;

namespace pie.undobundle
{
	/// <summary>
	/// Where a card's energy and tool pips are drawn.
	/// </summary>
	public class PipVisibilityConfig : DataComponent
	{
		public Transform EnergyPipAnchor;
		public Transform ToolPipAnchor;
	}
}
