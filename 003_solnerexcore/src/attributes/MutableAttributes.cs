using System.Collections.Generic;

namespace solnerex.core.attributes
{
	/// <summary>
	/// A set of attributes that can be changed in place.
	/// </summary>
	public class MutableAttributes : ReadOnlyAttributes
	{
		public MutableAttributes() : base(null)
		{
		}

		public MutableAttributes(IEnumerable<IAttribute> attributes) : base(attributes)
		{
		}

		public ReadOnlyAttributes AsReadOnly
		{
			get { return new ReadOnlyAttributes(this); }
		}

		public void Set(IAttribute attribute)
		{
			attributes[attribute.Name] = attribute.AsReadOnly;
		}

		public void Remove(IAttributeDefinition definition)
		{
			attributes.Remove(definition.Name);
		}

		/// <summary>
		/// Adds or replaces each of the given attributes and keeps the others.
		/// </summary>
		public void UpdateWith(IEnumerable<IAttribute> updates)
		{
			foreach (IAttribute attribute in updates)
				Set(attribute);
		}
	}
}
