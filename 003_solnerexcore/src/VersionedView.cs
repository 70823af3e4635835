using UnityEngine;

namespace solnerex.core
{
	/// <summary>
	/// A view of one versioned model: dirtyUpdate runs on the first frame after Model is set and
	/// again whenever Model.Version moves.
	/// </summary>
	public abstract class VersionedView<T> : MonoBehaviour where T : class, IVersionedModel
	{
		private T model;
		private ulong? shownVersion;

		public T Model
		{
			get { return model; }
			set
			{
				model = value;
				shownVersion = null;
			}
		}

		protected virtual void Start()
		{
		}

		private void Update()
		{
			if (model == null)
				return;
			ulong version = model.Version;
			if (shownVersion != version)
			{
				shownVersion = version;
				dirtyUpdate();
			}
		}

		protected abstract void dirtyUpdate();
	}
}
