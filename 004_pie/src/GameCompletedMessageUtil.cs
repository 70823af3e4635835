using System;
using System.Globalization;
using System.Linq;
using PardonsClient;
using solnerex.core.localization;

/// <summary>
/// Reads a GameCompletedMessage: the trainer-challenge score from its "TC...Bonus" parameters, and
/// its rewards counted by reward type.
/// </summary>
public static class GameCompletedMessageUtil
{
	public static bool HasTrainerChallengeScores(GameCompletedMessage message)
	{
		return message.AdditionalParameters.Keys.Any(isBonus);
	}

	/// <summary>
	/// The bonuses added up, times "TCDifficultyMultiplier" when the message has one.
	/// </summary>
	public static int TrainerChallengeScore(GameCompletedMessage message)
	{
		int bonuses = message.AdditionalParameters.Where(entry => isBonus(entry.Key)).Sum(entry => int.Parse((string)entry.Value, CultureInfo.InvariantCulture));
		LocalizableText multiplier;
		if (!message.AdditionalParameters.TryGetValue("TCDifficultyMultiplier", out multiplier))
			return bonuses;
		return (int)Math.Round(bonuses * double.Parse((string)multiplier, CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// The tokens given, all token rewards added up.
	/// </summary>
	public static int TokenRewardsCount(GameCompletedMessage message)
	{
		return message.RewardList.Where(reward => reward.RewardType == "Token").Sum(reward => reward.RewardAmount);
	}

	public static int CardRewardsCount(GameCompletedMessage message)
	{
		return message.RewardList.Count(reward => reward.RewardType == "Card");
	}

	public static int BoosterRewardsCount(GameCompletedMessage message)
	{
		return message.RewardList.Count(reward => reward.RewardType == "Booster");
	}

	public static int ArchetypeRewardsCount(GameCompletedMessage message)
	{
		return message.RewardList.Count(reward => reward.RewardType == "Archetype");
	}

	/// <summary>
	/// True when a spin-wheel reward or bonus is among the rewards; model is then set, else null.
	/// </summary>
	public static bool HasSpinWheelReward(GameCompletedMessage message, out EOGBonusRewardModel model)
	{
		bool found = message.RewardList.Any(reward => reward.Name == "SpinWheelReward" || reward.Name == "SpinWheelRewardBonus");
		model = found ? new EOGBonusRewardModel() : null;
		return found;
	}

	private static bool isBonus(string key)
	{
		return key.StartsWith("TC") && key.EndsWith("Bonus");
	}
}
