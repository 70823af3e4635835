using System.Collections.Generic;
using solnerex.core.account;
using solnerex.core.attributes;

namespace solnerex.core.match.data
{
	/// <summary>
	/// The entities of the match by ID, as the message commands change them.
	/// </summary>
	public class EntityStore : Dictionary<EntityID, EntityComponent>
	{
		/// <summary>
		/// A parent ID that names no entity leaves the entity without a parent.
		/// </summary>
		public void Add(EntityID id, AccountID owner, EntityID parentID)
		{
			EntityComponent parent = null;
			if (parentID != null)
				TryGetValue(parentID, out parent);
			var entity = new EntityComponent(id, owner, parent);
			if (parent != null)
				parent.children.Add(entity);
			this[id] = entity;
		}

		public void Introduce(EntityID id, string name, MutableAttributes attributes)
		{
			EntityComponent entity = this[id];
			entity.Name = name;
			entity.Attributes = attributes;
		}

		public new void Remove(EntityID id)
		{
			EntityComponent entity;
			if (TryGetValue(id, out entity) && entity.Parent != null)
				entity.Parent.children.Remove(entity);
			base.Remove(id);
		}

		public void ModifyAttribute(EntityID id, ReadOnlyAttribute attribute)
		{
			this[id].Attributes.Set(attribute);
		}

		public void RemoveAttribute(EntityID id, IAttributeDefinition definition)
		{
			this[id].Attributes.Remove(definition);
		}
	}
}
