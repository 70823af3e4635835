using solnerex.core.data.providers;
using solnerex.core.rendererManagement;

namespace playmat.code.cake.components
{
	/// <summary>
	/// What draws the playmat: the scene's one RendererManager.
	/// </summary>
	public class PlaymatView
	{
		public RendererManager rendererManager
		{
			get { return DataProvider.Get<RendererManager>(); }
		}
	}
}
