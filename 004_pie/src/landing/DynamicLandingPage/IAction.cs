/*
 * Contract for a landing-page action: an availability flag, a Command factory, and Init and Close
 * hooks, on top of IVersionedModel.
 */
using solnerex.core.commands;

namespace landing.DynamicLandingPage
{
	internal interface IAction : IVersionedModel
	{
		bool Available
		{
			get;
		}

		Command CreateCommand();

		void Init();

		void Close();
	}
}
