using solnerex.core.match;
using UnityEngine;

namespace playmat.code.cake.components
{
	/// <summary>
	/// The card the player drags on the playmat, if any.
	/// </summary>
	public class PieClickAndDragPile : MonoBehaviour
	{
		public EntityComponent DragTarget;

		/// <summary>
		/// Drops the drag when that card is the one dragged.
		/// </summary>
		public void ClearDragTarget(EntityComponent entity)
		{
			if (DragTarget == entity)
				DragTarget = null;
		}
	}
}
