using System.Collections.Generic;
using System.Linq;
using solnerex.core.data.composition;
using solnerex.core.data.providers;
using solnerex.core.match;
using solnerex.core.match.data;
using solnerex.core.rendererManagement.configData;

namespace solnerex.core.rendererManagement
{
	/// <summary>
	/// Runs the registered render requesters over the entity store's cards each frame and keeps
	/// the result, which the engine draws.
	/// </summary>
	public class RendererManager : DataProvider
	{
		public readonly PrefabProvider PrefabProvider = new PrefabProvider();

		private readonly List<RenderRequester> requesters = new List<RenderRequester>();

		public IDictionary<DataComposition, VisibilityConfiguration> Cards { get; private set; }

		internal void Register(RenderRequester requester)
		{
			if (!requesters.Contains(requester))
				requesters.Add(requester);
		}

		private void LateUpdate()
		{
			Cards = GetCards(int.MaxValue);
		}

		/// <summary>
		/// Gives every card of the store a new configuration (hidden, at the origin), then runs the
		/// live requesters of layers up to maxLayer over them, lowest layer first.
		/// </summary>
		public IDictionary<DataComposition, VisibilityConfiguration> GetCards(int maxLayer)
		{
			requesters.RemoveAll(requester => requester == null);
			var cards = new Dictionary<DataComposition, VisibilityConfiguration>();
			foreach (EntityComponent entity in EntitiesProvider.Find().Entities.Values)
				cards[entity.Composition] = new VisibilityConfiguration();
			foreach (RenderRequester requester in requesters.Where(r => r.Layer <= maxLayer).OrderBy(r => r.Layer).ToList())
				requester.Render(cards);
			return cards;
		}
	}
}
