// Stands in for the game server's deck store and client-error log: a save or delete changes the
// deck list held as the OnlineDecksFound answer to GetDeckList. Collection counts, abilities and
// achievements are read-only and answered from the data as they are.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

public partial class GameServer
{
	/// <summary>
	/// A deck without an id is new and gets one; a deck with an id replaces the deck held under it.
	/// </summary>
	private void OnSaveDeck(StreamWriter client, JToken value)
	{
		JObject deck = (JObject)value["deck"];
		JToken id = deck["deckID"];
		JToken held = id == null ? null : findDeck(id);
		if (id != null && held == null)
		{
			send(client, "DeckSaveFailed", new JObject { { "deckID", id } });
			return;
		}
		if (held != null)
			held.Remove();
		else
			deck["deckID"] = id = Guid.NewGuid().ToString();
		decks().Add(deck);
		send(client, "DeckSaved", new JObject { { "deckID", id }, { "deck", deck }, { "validationResults", new JArray() } });
	}

	private void OnDeleteDeck(StreamWriter client, JToken value)
	{
		JToken id = value["deckID"];
		JToken deck = findDeck(id);
		if (deck != null)
			deck.Remove();
		send(client, deck == null ? "DeleteDeckFailed" : "DeckDeleted", new JObject { { "deckID", id } });
	}

	private void OnLogClientError(StreamWriter client, JToken value)
	{
		Console.Error.WriteLine("server: client error " + value.ToString(Newtonsoft.Json.Formatting.None));
	}

	private JArray decks()
	{
		return (JArray)Data.SelectToken("GetDeckList[0].value.decks") ?? new JArray();
	}

	private JToken findDeck(JToken id)
	{
		return decks().FirstOrDefault(d => JToken.DeepEquals(d["deckID"], id));
	}
}
