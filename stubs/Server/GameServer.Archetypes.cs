// Stands in for the server's archetype list: the data's "AllArchetypesFound" message is its list
// and checksum. ArchetypesUpdated is pushed by hand.
using System.IO;
using Newtonsoft.Json.Linq;

public partial class GameServer
{
	/// <summary>
	/// A checksum equal to the list's own gets AllArchetypesChecksumMatch, any other the whole list.
	/// </summary>
	private void OnGetProtobufAllArchetypesList(StreamWriter client, JToken value)
	{
		JToken found = Data["AllArchetypesFound"];
		if (value != null && (string)value["checksum"] == (string)found["checksum"])
			send(client, "AllArchetypesChecksumMatch", new JObject());
		else
			send(client, "AllArchetypesFound", found);
	}
}
