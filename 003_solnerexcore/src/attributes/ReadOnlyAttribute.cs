using core.data.JSON;

namespace solnerex.core.attributes
{
	/// <summary>
	/// An attribute that does not change.
	/// </summary>
	public class ReadOnlyAttribute : IAttribute
	{
		public ReadOnlyAttribute(string name, object value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; private set; }

		public object Value { get; private set; }

		public ReadOnlyAttribute AsReadOnly
		{
			get { return this; }
		}

		/// <summary>
		/// The value as T; a value read from the wire is converted on the way.
		/// </summary>
		public ReadOnlyAttribute<T> As<T>()
		{
			return new ReadOnlyAttribute<T>(Name, JsonMessageCodec.ConvertValue<T>(Value));
		}
	}

	/// <summary>
	/// An attribute read as a given type.
	/// </summary>
	public class ReadOnlyAttribute<T>
	{
		public readonly string Name;
		public readonly T Value;

		public ReadOnlyAttribute(string name, T value)
		{
			Name = name;
			Value = value;
		}
	}
}
