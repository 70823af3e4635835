namespace pie.code.pie.gameModules.trainerChallengev3
{
	using solnerex.core.data.composition;

	/// <summary>
	/// The deck chosen for a trainer challenge; the screen starts with none selected.
	/// </summary>
	public class TrainerChallengeDeckDisplayData : DataComponent
	{
	}
}
