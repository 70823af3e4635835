namespace pie.code.pie.gameModules.trainerChallengev3
{
	/// <summary>
	/// The trainer challenge's enums.
	/// </summary>
	public class TCEnums
	{
		public enum League
		{
			Gold,
			Platinum,
			CityChampionship
		}
	}
}
