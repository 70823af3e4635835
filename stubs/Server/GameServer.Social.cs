// Stands in for the game server's friends and chat. The connected player is the UserInfo
// message held under "GetUserInfo", Data["rooms"] maps a room id to its members; the roster is
// the FriendRoster message held under "GetFriendRoster". Presence and invitations are pushed by hand.
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public partial class GameServer
{
	private void OnRemoveFriend(StreamWriter client, JToken value)
	{
		var roster = (JArray)Data["GetFriendRoster"][0]["value"]["roster"];
		foreach (JToken entry in roster.Where(e => (string)e["accountID"] == (string)value["accountID"]).ToList())
			entry.Remove();
		send(client, "FriendRemoved", new JObject { { "accountID", value["accountID"] } });
	}

	/// <summary>
	/// The joiner hears of the members already there, then every client of the join.
	/// </summary>
	private void OnJoinRoom(StreamWriter client, JToken value)
	{
		JArray members = roomMembers((string)value["roomID"]);
		foreach (JToken member in members)
			send(client, "NotifyJoin", new JObject { { "roomID", value["roomID"] }, { "userInfo", member } });
		members.Add(user);
		pushSocial("NotifyJoin", new JObject { { "roomID", value["roomID"] }, { "userInfo", user } });
	}

	private void OnLeaveRoom(StreamWriter client, JToken value)
	{
		JArray members = roomMembers((string)value["roomID"]);
		foreach (JToken member in members.Where(m => (string)m["accountID"] == (string)user["accountID"]).ToList())
			member.Remove();
		pushSocial("NotifyLeave", new JObject { { "roomID", value["roomID"] }, { "accountID", user["accountID"] } });
	}

	/// <summary>
	/// A line to a room the player is in goes to every client.
	/// </summary>
	private void OnChat(StreamWriter client, JToken value)
	{
		if (roomMembers((string)value["roomID"]).Any(m => (string)m["accountID"] == (string)user["accountID"]))
			pushSocial("NotifyChat", new JObject { { "roomID", value["roomID"] }, { "userInfo", user }, { "message", value["message"] } });
	}

	private JToken user
	{
		get { return Data["GetUserInfo"][0]["value"]; }
	}

	private JArray roomMembers(string roomID)
	{
		var rooms = (JObject)(Data["rooms"] ?? (Data["rooms"] = new JObject()));
		return (JArray)(rooms[roomID] ?? (rooms[roomID] = new JArray()));
	}

	private void pushSocial(string name, JToken value)
	{
		Push(new JObject { { "name", name }, { "value", value } }.ToString(Formatting.None));
	}
}
