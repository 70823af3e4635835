using solnerex.core.data.composition;
using UnityEngine;

namespace solnerex.core.rendererManagement.configData
{
	/// <summary>
	/// The transform a card is drawn under.
	/// </summary>
	public class HierarchyData : DataComponent
	{
		public Transform Parent;
	}
}
