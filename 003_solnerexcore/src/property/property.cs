using System;

namespace solnerex.core.property
{
	/// <summary>
	/// A value that raises ValueChange each time it is set.
	/// </summary>
	public class property<T>
	{
		private T value;

		public property()
		{
		}

		public property(T value)
		{
			this.value = value;
		}

		public event EventHandler<ValueChangeEventArgs<T>> ValueChange;

		public T Value
		{
			get { return value; }
			set
			{
				this.value = value;
				RaiseValueChange(this);
			}
		}

		/// <summary>
		/// Raises ValueChange with the value it holds.
		/// </summary>
		public void RaiseValueChange(object sender)
		{
			if (ValueChange != null)
				ValueChange(sender, new ValueChangeEventArgs<T>(value));
		}
	}
}
