using System;

namespace solnerex.core.property
{
	/// <summary>
	/// The value a property now holds.
	/// </summary>
	public class ValueChangeEventArgs<T> : EventArgs
	{
		public readonly T NewValue;

		public ValueChangeEventArgs(T newValue)
		{
			NewValue = newValue;
		}
	}
}
