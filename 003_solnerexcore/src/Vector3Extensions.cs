using UnityEngine;

namespace solnerex.core
{
	public static class Vector3Extensions
	{
		/// <summary>
		/// Each component made non-negative.
		/// </summary>
		public static Vector3 Abs(this Vector3 v)
		{
			return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z));
		}
	}
}
