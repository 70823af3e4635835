/*
 * Connects a component to the part of type T in the composition of the SubscriptionProvider on
 * this object or its nearest parent. Unity's Update calls update, which rebinds when that
 * composition changes and calls dirtyUpdate whenever the version differs from the last one seen.
 * Subclasses override the lowercase hooks instead of Unity's messages.
 */
using solnerex.core.data.composition;
using UnityEngine;

namespace pie.code.pie.core.data.versioning
{
	/// <summary>
	/// Binds to the part of type T in the nearest SubscriptionProvider's composition and runs
	/// dirtyUpdate once bound and again whenever its version moves.
	/// </summary>
	public abstract class VersionedSubscriber<T> : MonoBehaviour where T : class, IVersionedModel
	{
		protected T model;

		private SubscriptionProvider provider;
		private DataComposition bound;
		private ulong? lastVersion;

		public DataComposition Data
		{
			get
			{
				// Once a provider is found it is kept, so a later reparenting is not seen.
				if (provider == null)
					provider = GetComponentInParent<SubscriptionProvider>();
				return provider == null ? null : provider.Data;
			}
		}

		protected DataComposition data
		{
			get { return Data; }
		}

		protected virtual ulong version
		{
			get { return model.Version; }
		}

		private void Start()
		{
			start();
		}

		private void Update()
		{
			update();
		}

		private void OnDestroy()
		{
			onDestroy();
		}

		protected virtual void start()
		{
		}

		protected virtual void update()
		{
			if (Data != bound)
			{
				bound = Data;
				model = bound == null ? null : bound.TryGetOne<T>();
				// Clearing this forces dirtyUpdate on the next check, even when the new model's
				// version equals the old one's.
				lastVersion = null;
				if (model != null)
					modelChanged();
			}
			if (model == null)
				return;
			ulong current = version;
			if (lastVersion != current)
			{
				lastVersion = current;
				dirtyUpdate();
			}
		}

		protected virtual void modelChanged()
		{
		}

		protected virtual void onDestroy()
		{
		}

		protected abstract void dirtyUpdate();
	}
}
