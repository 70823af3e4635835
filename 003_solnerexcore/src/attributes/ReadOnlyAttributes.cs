using System.Collections;
using System.Collections.Generic;

namespace solnerex.core.attributes
{
	/// <summary>
	/// A set of attributes keyed by name; on the wire a JSON object of name to value.
	/// </summary>
	public class ReadOnlyAttributes : IEnumerable<IAttribute>
	{
		protected readonly Dictionary<string, IAttribute> attributes = new Dictionary<string, IAttribute>();

		public ReadOnlyAttributes(IEnumerable<IAttribute> attributes)
		{
			if (attributes != null)
				foreach (IAttribute attribute in attributes)
					this.attributes[attribute.Name] = attribute.AsReadOnly;
		}

		/// <summary>
		/// Throws KeyNotFoundException when the attribute is missing.
		/// </summary>
		public ReadOnlyAttribute<T> GetAttribute<T>(IAttributeDefinition definition)
		{
			return attributes[definition.Name].AsReadOnly.As<T>();
		}

		public IEnumerator<IAttribute> GetEnumerator()
		{
			return attributes.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
