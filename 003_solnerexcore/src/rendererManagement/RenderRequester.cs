using System.Collections.Generic;
using solnerex.core.data.composition;
using solnerex.core.data.providers;
using solnerex.core.rendererManagement.configData;
using UnityEngine;

namespace solnerex.core.rendererManagement
{
	/// <summary>
	/// Sets where cards are drawn and whether they show. Once registered, the RendererManager hands
	/// it each frame's cards, lowest Layer first, so a higher layer overrides a lower one.
	/// </summary>
	public abstract class RenderRequester : MonoBehaviour
	{
		public abstract int Layer { get; }

		private void Awake()
		{
			awake();
		}

		protected void Start()
		{
			start();
		}

		protected virtual void awake()
		{
		}

		protected virtual void start()
		{
		}

		/// <summary>
		/// Registering twice is registering once.
		/// </summary>
		protected void register()
		{
			DataProvider.Get<RendererManager>().Register(this);
		}

		protected abstract void updateCards(IDictionary<DataComposition, VisibilityConfiguration> cards);

		internal void Render(IDictionary<DataComposition, VisibilityConfiguration> cards)
		{
			updateCards(cards);
		}

		/// <summary>
		/// The card's configuration for this frame; a card the frame lacks gets a new one.
		/// </summary>
		protected VisibilityConfiguration getConfig(IDictionary<DataComposition, VisibilityConfiguration> cards, DataComposition data)
		{
			VisibilityConfiguration config;
			if (!cards.TryGetValue(data, out config))
				cards[data] = config = new VisibilityConfiguration();
			return config;
		}
	}
}
