/// <summary>
/// Stands for the end-of-game spin-wheel reward that GameCompletedMessageUtil found; the summary
/// reads the rewards themselves from the message.
/// </summary>
public class EOGBonusRewardModel
{
}
