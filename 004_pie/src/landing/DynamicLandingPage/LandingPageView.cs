using pie.code.pie.core.data.versioning;
using solnerex.core.commands;

namespace landing.DynamicLandingPage
{
	/// <summary>
	/// The shown page's button: inits the current page's action (closing the one before), is enabled
	/// while that action is available, and runs the action's command when clicked.
	/// </summary>
	class LandingPageView : VersionedSubscriber<LandingPageData>
	{
		Action action;

		protected override ulong version
		{
			// The action's version moves when its availability is rechecked.
			get { return base.version + (action == null ? 0 : action.Version); }
		}

		protected override void dirtyUpdate()
		{
			Action current = model.CurrentItem == null ? null : model.CurrentItem.action;
			if (current != action)
			{
				if (action != null)
					action.Close();
				action = current;
				if (action != null)
					action.Init();
			}
			GetComponent<UIImageButton>().isEnabled = action != null && action.Available;
		}

		void OnClick()
		{
			CommandUtil.Execute(action.CreateCommand());
		}
	}
}
