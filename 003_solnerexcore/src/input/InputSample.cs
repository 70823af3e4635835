using UnityEngine;

namespace solnerex.core.input
{
	/// <summary>
	/// A screen point the cursor or a finger was at, and the collider under it (null if none).
	/// </summary>
	public struct InputSample
	{
		public InputSample(Vector2 position, Collider hit)
		{
			Position = position;
			Hit = hit;
		}

		public Vector2 Position { get; private set; }
		public Collider Hit { get; private set; }

		public static bool operator ==(InputSample a, InputSample b)
		{
			return a.Position.x == b.Position.x && a.Position.y == b.Position.y && a.Hit == b.Hit;
		}

		public static bool operator !=(InputSample a, InputSample b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is InputSample && this == (InputSample)other;
		}

		public override int GetHashCode()
		{
			return Position.x.GetHashCode() ^ Position.y.GetHashCode() << 2;
		}
	}
}
