/*
 * A Unity component that fronts a single IArchetypeSource: SetSource is called once, and Create,
 * All, Request and Version then forward to it. Initialized stays false until a source is set and
 * that source reports itself initialized.
 */
using core.data.JSON;
using solnerex.core.data.async;
using UnityEngine;

namespace solnerex.core.archetypes
{
	public sealed class Archetypes : MonoBehaviour, IAsyncData, IVersionedModel
	{
		private IArchetypeSource source;

		public void SetSource(IArchetypeSource source)
		{
			// A second source is refused with an exception rather than replacing the first.
			if (this.source != null)
				throw new System.InvalidOperationException("source was already provided: " + this.source + " ... ignoring new source: " + source);

			this.source = source;
		}

		#region Source access

		public ArchetypeComponent Create(ArchetypeID archetypeID, attributes.MutableAttributes attributes)
		{
			return source.Create(archetypeID, attributes);
		}

		public ReadOnlyDictionary<ArchetypeID, ArchetypeComponent> All
		{
			get
			{
				// Relies on Initialized, so it also throws while no source has been set.
				if (!Initialized)
				{
					throw new System.InvalidOperationException("tried to access All while uninitialized!");
				}
				return source.All;
			}
		}

		#endregion

		#region IAsyncData implementation

		public bool Initialized
		{
			get
			{
				return source != null && source.Initialized;
			}
		}
		/// <summary>
		/// Create, Request and Version read source directly and so need SetSource to have been
		/// called first.
		/// </summary>
		void IAsyncData.Request()
		{
			source.Request();
		}

		#endregion

		#region FindByName
		public static Archetypes Find()
		{
			return solnerex.core.Finder.FindOrThrow<Archetypes>();
		}
		#endregion

		public ulong Version
		{
			get { return source.Version; }
		}
	}
}
