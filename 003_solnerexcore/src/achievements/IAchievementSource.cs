using solnerex.core.data.async;

namespace solnerex.core.achievements
{
	/// <summary>
	/// The achievement definitions by id, fetched on Request.
	/// </summary>
	public interface IAchievementSource : IAsyncData, IAchievementFactory, IVersionedModel
	{
		ReadOnlyDictionary<AchievementID, AchievementComponent> All { get; }
	}
}
