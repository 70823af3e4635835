using UnityEngine;

namespace pie.code.pie.ui
{
	/// <summary>
	/// A chevron of a reward row; it names the sprite it shows once its match is done.
	/// </summary>
	public class RewardChevron : MonoBehaviour
	{
		public string DarkChevronSpriteName;
	}
}
