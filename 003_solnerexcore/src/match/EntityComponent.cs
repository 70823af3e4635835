using System.Collections.Generic;
using solnerex.core.account;
using solnerex.core.attributes;
using solnerex.core.data.composition;

namespace solnerex.core.match
{
	/// <summary>
	/// A match entity: its owner, its parent and children, the name and attributes it was
	/// introduced with. It sits in its own Composition, by which renderers key it.
	/// </summary>
	public class EntityComponent : DataComponent
	{
		public readonly EntityID ID;
		public readonly AccountID Owner;
		public readonly EntityComponent Parent;
		public readonly DataComposition Composition;
		internal readonly List<EntityComponent> children = new List<EntityComponent>();
		public string Name;
		public MutableAttributes Attributes = new MutableAttributes();

		public EntityComponent(EntityID id, AccountID owner, EntityComponent parent)
		{
			ID = id;
			Owner = owner;
			Parent = parent;
			Composition = new DataComposition(this, new EntityPosition());
		}

		public IEnumerable<EntityComponent> Children
		{
			get { return children; }
		}

		public T TryGetOne<T>() where T : class
		{
			return Composition.TryGetOne<T>();
		}

		public static implicit operator DataComposition(EntityComponent entity)
		{
			return entity.Composition;
		}
	}
}
