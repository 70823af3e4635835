/// <summary>
/// Collects notification names as string constants. Several values differ from their constant
/// names: COLLECTION_LOAD_COMPLETE is "StopCollectionLoad", MATCH_FOUND is "MatchFoundQueueEntered"
/// and TOURNAMENT_TICKETS_FEATURE_UPDATED is "TournamentTopupButtonStatus", so code matching raw
/// strings must use the value, not the name. Casing also varies between entries, from
/// "gem_feature_updated" to "SHOPENABLEDUPDATED". Because each member is const, its text is copied
/// into every assembly that references it, so changing a value needs those assemblies rebuilt to
/// stay in step.
/// </summary>
public static class PieNotifications
{
	public const string TOURNAMENT_TICKETS_FEATURE_UPDATED = "TournamentTopupButtonStatus";

	public const string GEMS_FEATURE_UPDATED = "gem_feature_updated";

	public const string STANDARD_LIST_WAS_MODIFIED = "StandardListWasModified";

	public const string DECK_VALIDATION_RECEIVED = "DeckValidationReceived";

	public const string START_COLLECTION_LOAD = "StartCollectionLoad";

	public const string COLLECTION_LOAD_COMPLETE = "StopCollectionLoad";

	public const string START_AVATAR_ARCHETYPES = "StartAvatarArchetypes";

	public const string STOP_AVATAR_ARCHETYPES = "StopAvatarArchetypes";

	public const string LANDING_PAGE_OPEN = "LANDING_PAGE_OPEN";

	public const string LOGIN_PAGE_OPEN = "LOGIN_PAGE_OPEN";

	public const string PRELOAD_START = "PRELOAD_START";

	public const string PRELOAD_COMPLETE = "PRELOAD_COMPLETE";

	public const string WAITING_FOR_INTRO = "WAITING_FOR_INTRO";

	public const string INTRO_COMPLETE = "INTRO_COMPLETE";

	public const string SHOP_ENABLED_UPDATED = "SHOPENABLEDUPDATED";

	public const string TOURNAMENT_ENABLED_UPDATED = "TOURNAMENTENABLEDUPDATED";

	public const string REDEEMCODES_UPDATED = "REDEEMCODES_UPDATED";

	public const string REDEEMCODES_DISABLED = "REDEEMCODESDISABLED";

	public const string SCENE_CHANGE_REQUESTED = "SceneChangeRequested";

	public const string ACCOUNT_LOCKED = "AccountLocked";

	public const string AWAITING_EMAIL_VERIFY = "AwaitingEmailVerify";

	public const string EVENT_NOTICE_ENQUEUE = "EventNoticeEnqueue";

	public const string EVENT_NOTICE_DEQUEUE = "EventNoticeDequeue";

	public const string PLAYER_STILL_IN_GAME = "PLAYER_STILL_IN_GAME";

	public const string GAME_DOES_NOT_EXIST_MSG = "GameDoesNotExist";

	public const string USER_DISCONNECTING = "UserDisconnecting";

	public const string PREPARING_TO_DISCONNECT = "PreparingToDisconnect";

	public const string PREPARING_TO_QUIT_APPLICATION = "PreparingToQuitApplication";

	public const string EXIT_CLIENT = "ExitClient";

	public const string GOTO_TRAINERCHALLENGE_WITHDECK = "GoToTrainerChallengeWithDeck";

	public const string PLAY_TUTORIAL_PROMPT = "PlayTutorialPrompt";

	public const string TC_QUEUE_ENTERED = "TrainerChallengeQueueEntered";

	public const string MATCH_FOUND = "MatchFoundQueueEntered";
}
