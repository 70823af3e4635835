/*
 * Builds outgoing social command payloads as nested dictionaries. Each payload has a "name" entry
 * equal to the method's name and a "value" dictionary with that command's parameters. Argument
 * values are stored as given, AccountID objects included, with no checks and no conversion.
 * Commands without parameters still carry an empty "value" dictionary, so every payload has the
 * same two-key shape.
 */
using solnerex.core.account;
using solnerex.core.ids;
using System.Collections.Generic;

namespace pie.socialv2
{
    public static class SocialServerMessages
    {
        /// <summary>
        /// Carries the inviting account under "accountID".
        /// </summary>
        public static object AcceptFriendInvitation(AccountID accountID)
        {
            return new Dictionary<string, object>
            {
                {"name", "AcceptFriendInvitation"},
                {"value", new Dictionary<string, object>
                        {
                            {"accountID", accountID },
                        }}
            };
        }


        /// <summary>
        /// Chat into an active tournament. The ID goes under "activeTournamentID", which differs
        /// from the "tournamentID" key used by TournamentQueueChat.
        /// </summary>
        public static object ActiveTournamentChat(string tournamentID, string message)
        {
            return new Dictionary<string, object>
            {
                {"name", "ActiveTournamentChat"},
                {"value", new Dictionary<string, object>
                        {
                            {"activeTournamentID", tournamentID },
                            {"message", message },
                        }}
            };
        }


        /// <summary>
        /// Carries the account to block under "accountID".
        /// </summary>
        public static object BlockFriend(AccountID accountID)
        {
            return new Dictionary<string, object>
            {
                {"name", "BlockFriend"},
                {"value", new Dictionary<string, object>
                        {
                            {"accountID", accountID },
                        }}
            };
        }


        /// <summary>
        /// Room chat: the room ID and text go under "roomID" and "message".
        /// </summary>
        public static object Chat(string roomID, string message)
        {
            return new Dictionary<string, object>
            {
                {"name", "Chat"},
                {"value", new Dictionary<string, object>
                        {
                            {"roomID", roomID },
                            {"message", message },
                        }}
            };
        }


        /// <summary>
        /// Invites by display name, not by account ID.
        /// </summary>
        public static object CreateFriendInvitation(string displayName)
        {
            return new Dictionary<string, object>
            {
                {"name", "CreateFriendInvitation"},
                {"value", new Dictionary<string, object>
                        {
                            {"displayName", displayName },
                        }}
            };
        }


        /// <summary>
        /// Carries the declined account under "accountID".
        /// </summary>
        public static object DeclineFriendInvitation(AccountID accountID)
        {
            return new Dictionary<string, object>
            {
                {"name", "DeclineFriendInvitation"},
                {"value", new Dictionary<string, object>
                        {
                            {"accountID", accountID },
                        }}
            };
        }


        /// <summary>
        /// In-game chat keyed by "gameID" plus "message".
        /// </summary>
        public static object GameChat(string gameID, string message)
        {
            return new Dictionary<string, object>
            {
                {"name", "GameChat"},
                {"value", new Dictionary<string, object>
                        {
                            {"gameID", gameID },
                            {"message", message },
                        }}
            };
        }


        /// <summary>
        /// Has no parameters; "value" is an empty dictionary.
        /// </summary>
        public static object GetFriendRoster()
        {
            return new Dictionary<string, object>
            {
                {"name", "GetFriendRoster"},
                {"value", new Dictionary<string, object>
                        {
                        }}
            };
        }


        /// <summary>
        /// Carries the single room ID to join.
        /// </summary>
        public static object JoinRoom(string roomID)
        {
            return new Dictionary<string, object>
            {
                {"name", "JoinRoom"},
                {"value", new Dictionary<string, object>
                        {
                            {"roomID", roomID },
                        }}
            };
        }


        /// <summary>
        /// Carries the single room ID to leave.
        /// </summary>
        public static object LeaveRoom(string roomID)
        {
            return new Dictionary<string, object>
            {
                {"name", "LeaveRoom"},
                {"value", new Dictionary<string, object>
                        {
                            {"roomID", roomID },
                        }}
            };
        }


        /// <summary>
        /// Direct chat: the target account under "accountID" with the text under "message".
        /// </summary>
        public static object PrivateChat(AccountID accountID, string message)
        {
            return new Dictionary<string, object>
            {
                {"name", "PrivateChat"},
                {"value", new Dictionary<string, object>
                        {
                            {"accountID", accountID },
                            {"message", message },
                        }}
            };
        }


        /// <summary>
        /// Has no parameters; "value" is an empty dictionary.
        /// </summary>
        public static object PublicRooms()
        {
            return new Dictionary<string, object>
            {
                {"name", "PublicRooms"},
                {"value", new Dictionary<string, object>
                        {
                        }}
            };
        }


        /// <summary>
        /// Carries the friend to remove under "accountID".
        /// </summary>
        public static object RemoveFriend(AccountID accountID)
        {
            return new Dictionary<string, object>
            {
                {"name", "RemoveFriend"},
                {"value", new Dictionary<string, object>
                        {
                            {"accountID", accountID },
                        }}
            };
        }


        /// <summary>
        /// Chat for a tournament queue, keyed by "tournamentID".
        /// </summary>
        public static object TournamentQueueChat(string tournamentID, string message)
        {
            return new Dictionary<string, object>
            {
                {"name", "TournamentQueueChat"},
                {"value", new Dictionary<string, object>
                        {
                            {"tournamentID", tournamentID },
                            {"message", message },
                        }}
            };
        }


        /// <summary>
        /// Carries the account to unblock under "accountID".
        /// </summary>
        public static object UnblockFriend(AccountID accountID)
        {
            return new Dictionary<string, object>
            {
                {"name", "UnblockFriend"},
                {"value", new Dictionary<string, object>
                        {
                            {"accountID", accountID },
                        }}
            };
        }
    }

}
