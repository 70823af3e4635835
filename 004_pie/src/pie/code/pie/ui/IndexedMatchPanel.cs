using UnityEngine;

namespace pie.code.pie.ui
{
	/// <summary>
	/// A match's panel in a reward row, by its place in the row.
	/// </summary>
	public class IndexedMatchPanel : MonoBehaviour
	{
		public int MatchIndex;
		public bool IgnoreLastAnimatedForChevronSprites;
	}
}
