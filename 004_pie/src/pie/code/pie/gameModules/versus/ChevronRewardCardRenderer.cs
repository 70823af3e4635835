using pie.code.pie.core.data.versioning;
using solnerex.core.archetypes;
using solnerex.core.data.composition;
using UnityEngine;

namespace pie.code.pie.gameModules.versus
{
	/// <summary>
	/// Shows the reward card of a chevron: whenever the model changes, the card view's provider gets
	/// getData(), darkened while darkenData is set.
	/// </summary>
	public abstract class ChevronRewardCardRenderer<T> : VersionedSubscriber<T> where T : class, IVersionedModel
	{
		public ArchetypeID RewardID;
		public DataComponent darkenData;

		[SerializeField]
		private SubscriptionProvider card;

		protected override void dirtyUpdate()
		{
			card.Data = getData();
		}

		protected abstract DataComposition getData();
	}
}
