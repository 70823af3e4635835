/*
 * Builds the social services by hand around a harness server with a one-friend roster. It then
 * posts public and private offers through the confirm-trade popup and reads back the
 * CreateLotWithArchetypes messages the server received. The last test calls IsValid on offers
 * built without any server, checking each validation error. One helper fills every offer: card a
 * is always the offered card, and the asked card is b unless a test asks for the same card.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using pie.socialv2;
using pie.socialv2.generators;
using solnerex.core.data.composition;
using UnityEngine;
using Xunit;
using Error = CreateTradeModel.TradeValidationError;

public class TradeTests
{
	/// <summary>
	/// A bare card stack holding a guid and a count; it never reports free energy.
	/// </summary>
	class Stack : IRenderableCardStack
	{
		public Guid Guid { get; set; }
		public int CardCount { get; set; }
		public bool IsFreeEnergy() { return false; }
	}

	/// <summary>
	/// New on each run. Lots are keyed by the guid strings, so assertions look them up with
	/// ToString.
	/// </summary>
	static readonly Guid a = Guid.NewGuid(), b = Guid.NewGuid();

	private const string data = @"{""GetFriendRoster"": [{""name"": ""FriendRoster"", ""value"": {""roster"": [
		{""accountID"": ""a1"", ""displayName"": ""Alice"", ""status"": ""Friends""}]}}]}";

	private GameServer server;
	private SocialProvider social;
	private PopupManagerBehaviour popups;

	/// <summary>
	/// The services the start creates, the roster loaded, and the confirm dialog's prefab.
	/// </summary>
	private void start()
	{
		server = Harness.StartServer(data);
		var session = Harness.Connect();
		var services = new GameObject("services");
		services.AddComponent<MessageCenterBehaviour>();
		services.AddComponent<SOLNEREXDataManager>();
		services.AddComponent<KontagentManager>();
		popups = services.AddComponent<PopupManagerBehaviour>();
		social = services.AddComponent<SocialProvider>();
		// Built before the roster request and not kept, so whatever they set up happens in their
		// constructors.
		new PieUserModel(session);
		new SocialGenerator(social);
		MessageCenterBehaviour.Instance.SendMessage(SocialServerMessages.GetFriendRoster());
		Harness.Assert(() => social.FriendsList.List.Count == 1);

		// The confirm popup's prefab, registered under the path that confirmDialog enqueues.
		var prefab = new GameObject("confirmTrade");
		prefab.AddComponent<BoxCollider>();
		prefab.AddComponent<UIImageButton>();
		prefab.AddComponent<ConfirmTradeDialogButtonBehaviour>();
		EngineHost.RegisterResource("popups/confirmTrade", prefab);
	}

	private UIImageButton confirmDialog()
	{
		popups.EnqueuePopup("popups/confirmTrade", false, new DataComposition());
		EngineHost.RunFrame();
		// Takes the popup manager's first child, so only one popup may be open at a time; post
		// waits until it closes.
		return popups.transform.GetChild(0).GetComponent<UIImageButton>();
	}

	/// <summary>
	/// Clicks the button and returns the lot the server received.
	/// </summary>
	private JToken post(UIImageButton button)
	{
		// Counting first lets post return only a lot added by this click.
		int before = lots().Count();
		UICamera.Notify(button.gameObject, "OnClick", null);
		Harness.Assert(() => lots().Count() > before && popups.transform.childCount == 0);
		return lots().Last();
	}

	private JToken[] lots()
	{
		// Copies the matching values into an array while holding the server's lock, so later Count
		// and Last calls see a fixed set.
		lock (server)
			return server.Received.Where(r => (string)r["name"] == "CreateLotWithArchetypes").Select(r => r["value"]).ToArray();
	}

	private static CreateTradeModel fill(CreateTradeModel model, int offered, Guid asked, int askedCount)
	{
		// An offered count of 0 adds no offering stack, which is the case that gives NO_CARDS.
		if (offered > 0)
			model.OfferingCards.Add(new Stack { Guid = a, CardCount = offered });
		model.InExchangeForCards.Add(new Stack { Guid = asked, CardCount = askedCount });
		return model;
	}

	[Fact]
	public void ConfirmedOffersReachTheServer()
	{
		start();
		var offer = fill(new CreatePublicTradeModel(UserFlagValue.Open, UserFlagValue.Open), 2, b, 1);
		var button = confirmDialog();
		// The button stays disabled until a post rate is set.
		Assert.False(button.isEnabled);
		offer.SetRate((int)OfferPostType.TwentyFour);
		EngineHost.RunFrame();
		Assert.True(button.isEnabled);

		JToken lot = post(button);
		Assert.Equal(2, (int)lot["archetypes"][a.ToString()]);
		Assert.Equal(1, (int)lot["inExchangeFor"][b.ToString()]);
		Assert.Equal((int)OfferPostType.TwentyFour, (int)lot["postType"]);
		// A public offer sends privateTo as JSON null; the private one below sends the friend's
		// account ID.
		Assert.Equal(JTokenType.Null, lot["privateTo"].Type);

		// No chat room is selected.
		var privateOffer = fill(new CreatePrivateTradeModel(UserFlagValue.Open, UserFlagValue.Free), 1, b, 3);
		privateOffer.TradePartner = new TradePartner(social.FriendsList.List[0], true);
		privateOffer.SetRate((int)OfferPostType.FortyEight);

		lot = post(confirmDialog());
		Assert.Equal(1, (int)lot["archetypes"][a.ToString()]);
		Assert.Equal(3, (int)lot["inExchangeFor"][b.ToString()]);
		Assert.Equal((int)OfferPostType.FortyEight, (int)lot["postType"]);
		Assert.Equal("a1", (string)lot["privateTo"]);
	}

	/// <summary>
	/// Both flags take the same mode. Open rejects two cards for one as LIKE_FOR_LIKE, while Free
	/// accepts it.
	/// </summary>
	[Theory]
	[InlineData(UserFlagValue.Open, 0, false, 1, Error.NO_CARDS)]
	[InlineData(UserFlagValue.Free, 1, true, 1, Error.IDENTICAL)]
	[InlineData(UserFlagValue.Open, 2, false, 1, Error.LIKE_FOR_LIKE)]
	[InlineData(UserFlagValue.Free, 2, false, 1, Error.NONE)]
	public void OfferIsCheckedBeforeItIsPosted(UserFlagValue mode, int offered, bool sameCard, int asked, Error expected)
	{
		EngineHost.Reset();
		new GameObject("services").AddComponent<SOLNEREXDataManager>();

		var offer = fill(new CreatePublicTradeModel(mode, mode), offered, sameCard ? a : b, asked);

		Assert.Equal(expected, offer.IsValid());
	}
}
