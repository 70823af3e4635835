/*
 * Room kinds numbered implicitly from 0 (Lobby) to 13 (Queue_Tournament); Lobby is the default.
 */
namespace pie.socialv2.enums
{
	public enum RoomType
	{
		Lobby,
		Tournament_Strategy,
		Battle_Challenge,
		Deck_Discussion,
		New_Players,
		Daldedor_Fan_Chat,
		Trading_Post,
		Casual_Strategy,
		Team_Recruitement,
		Rules,
		Game,
		Private,
		Active_Tournament,
		Queue_Tournament
	}
}
