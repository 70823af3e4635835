using System.Collections.Generic;
using solnerex.core.data.composition;
using solnerex.core.rendererManagement;
using solnerex.core.rendererManagement.configData;

namespace pie.code.pie.renderer
{
	/// <summary>
	/// A render requester for an object that is not one: each frame it hands the cards to that
	/// object at the layer it asked for.
	/// </summary>
	public class UnattachedRenderRequester : RenderRequester
	{
		private IUnattachedRenderRequesterRequester requester;
		private int layer;

		public override int Layer
		{
			get { return layer; }
		}

		public void Register(IUnattachedRenderRequesterRequester requester, int layer)
		{
			this.requester = requester;
			this.layer = layer;
			register();
		}

		protected override void updateCards(IDictionary<DataComposition, VisibilityConfiguration> cards)
		{
			requester.UpdateCards(this, cards);
		}
	}
}
