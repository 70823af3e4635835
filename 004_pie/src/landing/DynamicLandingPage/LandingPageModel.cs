using solnerex.core.session;

namespace landing.DynamicLandingPage
{
	/// <summary>
	/// The last landing-page message from the server, registered as "LandingPage"; Version moves
	/// when a new one arrives. Until then it holds no pages.
	/// </summary>
	public class LandingPageModel : SOLNEREXModel
	{
		public LandingPageMessage currentMsg = new LandingPageMessage();

		public LandingPageModel(SessionProvider session) : base("LandingPage")
		{
			session.AddListener<LandingPageMessage>(received);
		}

		private void received(LandingPageMessage msg)
		{
			currentMsg = msg;
			markDirty();
		}
	}
}
