/*
 * Tests shop code redemption against a scripted server that knows one code, ABCD-EFGH-JK, for two
 * products, of which only the box is a known archetype. start brings up the session, message
 * center and archetypes and waits until the archetypes are ready; a RedeemableCode then checks
 * itself against the server and moves through Valid, Invalid, Redeemed or RedeemedFailed. The
 * button test drives an image button from a code list; the last test needs no server and checks
 * that the how-to view fills its six texts from localization keys. Dispose stops any server and
 * removes the temporary folder.
 */
using System.IO;
using System.Linq;
using pie.code.pie.shopCodeRedemption;
using solnerex.core.archetypes;
using solnerex.core.commands;
using solnerex.core.data.async;
using UnityEngine;
using Xunit;

public class CodesTests : System.IDisposable
{
	/// <summary>
	/// Other is among the code's products but not in the archetype list; the shown item name comes
	/// from Box.
	/// </summary>
	const string Box = "00000000-0000-0000-0000-0000000000b0", Other = "00000000-0000-0000-0000-0000000000f0";
	readonly string dir = Path.Combine(Path.GetTempPath(), "codes-test-" + System.Guid.NewGuid());
	GameServer server;

	public void Dispose()
	{
		// The how-to test never calls start, so both the server and the folder may be missing.
		if (server != null)
			server.Stop();
		if (Directory.Exists(dir))
			Directory.Delete(dir, true);
	}

	/// <summary>
	/// The server holds one code for the box archetype; the client has its session, message
	/// center and archetypes, as the start makes them.
	/// </summary>
	void start()
	{
		// The wallet reply is empty, and the single code carries the coupon group spring.
		server = Harness.StartServer(("{'AllArchetypesFound':{'checksum':'c1','archetypes':[{'guid':{'value':'" + Box
			+ "'},'attributes':[{'name':'name','value':'Drake Box'}]}]},'GetWallet':[],"
			+ "'codes':[{'code':'ABCD-EFGH-JK','products':['" + Other + "','" + Box + "'],'couponGroup':'spring'}]}").Replace('\'', '"'));
		EngineHost.PersistentDataPath = dir;
		var session = Harness.Connect();
		var go = new GameObject("services");
		go.AddComponent<MessageCenterBehaviour>();
		var archetypes = go.AddComponent<Archetypes>();
		archetypes.SetSource(new WargArchetypesSource(session, go.AddComponent<CommandExecutor>(), ArchetypesManager.Instance));
		((IAsyncData)archetypes).Request();
		Harness.Assert(() => archetypes.Initialized);
	}

	[Fact]
	public void ValidCodeShowsItsProductEnablesTheButtonAndIsRedeemed()
	{
		start();
		var list = new GameObject("list").AddComponent<CodeRedemptionListDataSource>();
		var buttonObject = new GameObject("redeem");
		// The sprite child comes first so the button added with the status component at 994 finds
		// it as its target.
		new GameObject("sprite").AddComponent<UISprite>().transform.SetParent(buttonObject.transform, false);
		var status = buttonObject.AddComponent<SetButtonStatusFromCodeList>();
		// codeList is a private instance field, so it is set through reflection.
		typeof(SetButtonStatusFromCodeList).GetField("codeList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(status, list);
		// Never added here, so it arrives with the status component.
		var button = buttonObject.GetComponent<UIImageButton>();
		button.normalSprite = "on";
		button.disabledSprite = "off";
		// With an empty list, one frame leaves the button disabled and showing "off".
		EngineHost.RunFrame();
		Assert.False(button.isEnabled);
		Assert.Equal("off", button.target.spriteName);

		// Lower case with spaces still matches; 1013 shows it sent as ABCD-EFGH-JK.
		var code = new RedeemableCode("abcd efgh jk");
		list.Codes.Add(code);
		// The button turns on only once the code is valid.
		Harness.Assert(() => code.CurrentStatus == RedeemableCode.Status.Valid && button.isEnabled);
		Assert.Equal("on", button.target.spriteName);
		Assert.Equal("Drake Box", code.ItemDisplayText);
		Assert.Equal("spring", code.CouponGroup);

		code.SelectedToRedeem = true;
		code.Redeem();
		// Once redeemed the button turns off again, and the redemption is followed by a wallet
		// request.
		Harness.Assert(() => code.CurrentStatus == RedeemableCode.Status.Redeemed && !button.isEnabled);
		Assert.Equal("ABCD-EFGH-JK", (string)server.Received.Single(r => (string)r["name"] == "RedeemCode")["value"]["code"]);
		Harness.Assert(() => server.Received.Any(r => (string)r["name"] == "GetWallet"));
	}

	[Fact]
	public void UnknownCodeIsInvalidAndASpentCodeFailsToRedeem()
	{
		start();
		// A code the server does not hold is Invalid, with the text below.
		var unknown = new RedeemableCode("ZZZZ-0000");
		Harness.Assert(() => unknown.CurrentStatus == RedeemableCode.Status.Invalid);
		Assert.Equal("Unknown or already redeemed code", unknown.ItemDisplayText);

		var first = new RedeemableCode("ABCD-EFGH-JK");
		Harness.Assert(() => first.CurrentStatus == RedeemableCode.Status.Valid);
		// No selection is needed when passing true here.
		first.Redeem(true);
		Harness.Assert(() => first.CurrentStatus == RedeemableCode.Status.Redeemed);

		// The same code without dashes, after it is spent, checks as Invalid.
		var again = new RedeemableCode("ABCDEFGHJK") { SelectedToRedeem = true };
		Harness.Assert(() => again.CurrentStatus == RedeemableCode.Status.Invalid);
		again.Redeem(true);
		// Redeeming it anyway fails with a reason and clears SelectedToRedeem.
		Harness.Assert(() => again.CurrentStatus == RedeemableCode.Status.RedeemedFailed);
		Assert.Equal("Code cannot be redeemed", again.FailStatusReason);
		Assert.False(again.SelectedToRedeem);
	}

	[Fact]
	public void HowToViewFillsItsSixTexts()
	{
		EngineHost.Reset();
		var view = new GameObject("howto");
		var text = new GameObject("text").transform;
		text.SetParent(view.transform, false);
		// Six text areas under one "text" child; the view fills them in this order.
		var texts = new[] { "header", "body", "qrHeader", "qrBody", "manualHeader", "manualBody" }.Select(name =>
		{
			var area = new GameObject(name).AddComponent<PieFTPTextArea>();
			area.transform.SetParent(text, false);
			return area;
		}).ToArray();
		// Only the header has a string, so the other five show their keys. The entry is removed
		// after the frame so later tests do not see it.
		L.Strings["shop.redeemcodes.howto"] = "How to redeem";
		view.AddComponent<RedeemCodesHowToView>();
		EngineHost.RunFrame();
		L.Strings.Remove("shop.redeemcodes.howto");
		Assert.Equal(new[] { "How to redeem", "shop.redeemcodes.twoways", "shop.redeemcodes.qrreader",
			"shop.redeemcodes.qrreader.explanation", "shop.redeemcodes.manualentry", "shop.redeemcodes.manualentry.explanation" },
			texts.Select(t => t.Text));
	}
}
