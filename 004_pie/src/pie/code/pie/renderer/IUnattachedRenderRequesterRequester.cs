/*
 * Callback for an UnattachedRenderRequester, passing a map from each DataComposition to its
 * VisibilityConfiguration.
 */
using solnerex.core.data.composition;
using solnerex.core.rendererManagement.configData;
using System.Collections.Generic;

namespace pie.code.pie.renderer
{
	public interface IUnattachedRenderRequesterRequester
	{
		void UpdateCards(UnattachedRenderRequester requester, IDictionary<DataComposition, VisibilityConfiguration> cards);
	}
}
