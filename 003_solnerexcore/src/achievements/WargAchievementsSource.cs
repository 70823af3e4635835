/*
 * Keeps achievement definitions and their progress in step with the server session. Request sends
 * GetAchievements at most once until a reply or a disconnect ends the wait. The ListAchievements
 * reply rebuilds the definitions map and hands the starting progress of every achievement to the
 * shared AchievementStatuses. Later progress and completion messages update only those statuses,
 * and a disconnect clears both the map and the statuses.
 */
using System.Collections.Generic;
using solnerex.core.achievements.messages.incoming;
using solnerex.core.achievements.messages.outgoing;
using solnerex.core.achievements.status;
using solnerex.core.data.async;
using solnerex.core.session;

namespace solnerex.core.achievements
{
	public class WargAchievementsSource : VersionedModel, IAchievementSource
	{
		private readonly IAchievementFactory factory;
		private readonly AchievementStatuses statuses;
		private readonly SessionProvider sessionProvider;

		public bool Initialized { get; private set; }

		private bool loading;

		private readonly Dictionary<AchievementID, AchievementComponent> writableAll;
		/// <summary>
		/// A read-only wrapper over writableAll, which stays the only map this class writes to.
		/// </summary>
		public readonly ReadOnlyDictionary<AchievementID, AchievementComponent> All;

		public WargAchievementsSource(AchievementStatuses statuses, SessionProvider sessionProvider, IAchievementFactory factory)
		{
			this.statuses = statuses;
			this.sessionProvider = sessionProvider;
			this.factory = factory;

			writableAll = new Dictionary<AchievementID, AchievementComponent>();
			All = new ReadOnlyDictionary<AchievementID, AchievementComponent>(writableAll);

			this.sessionProvider.AddListener<SessionProvider.Disconnected>(handle);
			sessionProvider.AddListener<ListAchievements>(handle);
			sessionProvider.AddListener<AchievementProgress>(handle);
			sessionProvider.AddListener<AchievementCompleted>(handle);
		}

		void IAsyncData.Request()
		{
			// Both flags guard the send, so repeated calls while a reply is pending write only one
			// message.
			if (!Initialized && !loading)
			{
				sessionProvider.Write(new GetAchievements());
				loading = true;
			}
		}

		#region Event handling
		private void handle(ListAchievements evt)
		{
			Dictionary<AchievementID, MutableAchievementStatus> achievementStatus = new Dictionary<AchievementID, MutableAchievementStatus>();
			// The map is emptied and then refilled from the reply, and a repeated AchievementID
			// makes Dictionary.Add throw before statuses are initialized.
			writableAll.Clear();
			foreach (AchievementProgress msg in evt.Achievements)
			{
				AchievementComponent component = factory.Create(msg.Achievement);
				writableAll.Add(component.AchievementID, component);
				achievementStatus.Add(component.AchievementID, new MutableAchievementStatus(component, msg.Activations, msg.ActivationsNeeded));
			}

			// Statuses get every entry in one call once the whole list is built.
			statuses.Initialize(achievementStatus);

			loading = false;
			Initialized = true;
			markDirty();
		}

		private void handle(AchievementProgress evt)
		{
			// Only statuses change here, and this class does not call markDirty for it.
			statuses.ProgressAchievement(evt.Achievement.AchievementID, evt.Activations);
		}

		private void handle(AchievementCompleted evt)
		{
			statuses.CompleteAchievement(evt.Achievement.AchievementID);
		}

		/// <summary>
		/// Resets loading too, so a Request made after reconnecting sends again.
		/// </summary>
		private void handle(SessionProvider.Disconnected evt)
		{
			writableAll.Clear();
			statuses.Clear();
			loading = false;
			Initialized = false;
			markDirty();
		}
		#endregion

		#region IAchievementSource

		ReadOnlyDictionary<AchievementID, AchievementComponent> IAchievementSource.All { get { return All; } }

		AchievementComponent IAchievementFactory.Create(serialization.SerializableAchievement achievement)
		{
			return factory.Create(achievement);
		}

		#endregion
	}
}
