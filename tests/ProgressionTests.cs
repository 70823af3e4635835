/*
 * Tests scenario and draft data loaded from a harness server. The server is seeded with canned
 * replies keyed by request name, and ScenarioDiff, error and draft events are pushed to it.
 * scenario builds one entry with single quotes, which Tree and diff turn into double quotes.
 * Scenarios and DraftProvider each get a source bound to the session and are asked for data
 * through IAsyncData.Request.
 */
using System.Linq;
using solnerex.core;
using solnerex.core.archetypes;
using solnerex.core.attributes;
using solnerex.core.data.async;
using solnerex.core.draft;
using solnerex.core.errorInfo;
using solnerex.core.progression;
using solnerex.core.session;
using UnityEngine;
using Xunit;

public class ProgressionTests
{
	const string R = "00000000-0000-0000-0000-000000000001", A = "00000000-0000-0000-0000-000000000002",
		B = "00000000-0000-0000-0000-000000000003", C = "00000000-0000-0000-0000-000000000004", D = "00000000-0000-0000-0000-000000000005";

	/// <summary>
	/// Each scenario's title attribute is its own ID, and each child is written as an object
	/// holding that child's ID.
	/// </summary>
	static string scenario(string id, params string[] children)
	{
		return "{'scenarioID':{'value':'" + id + "'},'attributes':[{'name':'title','value':'" + id + "'}],'children':["
			+ string.Join(",", children.Select(c => "{'value':'" + c + "'}")) + "]}";
	}

	// R is the root of A and B (and of D, which the server does not show yet); C is A's child.
	static readonly string Tree = ("{'GetProtobufScenarios':[{'name':'AllScenarios','value':{'available':[" + scenario(A, C)
		+ "],'unavailable':[" + scenario(B) + "],'completed':[" + scenario(C) + "],'roots':[" + scenario(R, A, B, D) + "]}}]}").Replace('\'', '"');

	/// <summary>
	/// Keeps the code of the last reported error and counts every report.
	/// </summary>
	class Errors : IHandleErrorInfo
	{
		public int Code, Count;

		public void Handle(ErrorInfo info)
		{
			Code = info.Code;
			++Count;
		}
	}

	/// <summary>
	/// Requests data as soon as the source is set; a test may do this before the session connects.
	/// </summary>
	static Scenarios scenarios(SessionProvider session, Errors errors)
	{
		var scenarios = new GameObject("scenarios").AddComponent<Scenarios>();
		scenarios.SetSource(new WargScenariosSource(session, new ScenarioFactory(), errors));
		((IAsyncData)scenarios).Request();
		return scenarios;
	}

	/// <summary>
	/// TryGetValue leaves the component null when the ID is missing, and the diff test uses that
	/// null to see that a scenario is hidden.
	/// </summary>
	static ScenarioComponent get(Scenarios scenarios, string id)
	{
		ScenarioComponent component;
		scenarios.All.TryGetValue(new ScenarioID(id), out component);
		return component;
	}

	[Fact]
	public void RequestBeforeConnectLoadsTheTree()
	{
		Harness.StartServer(Tree);
		new GameObject("data").AddComponent<SOLNEREXDataManager>();
		var session = new GameObject("session").AddComponent<SessionProvider>();
		var tree = scenarios(session, new Errors());
		// Only the ScenarioModel registered in the data manager under "scenarios" is read back, so
		// this instance is not kept.
		new ScenarioModel(tree);
		var model = (ScenarioModel)GameManagers.GetMgr<SOLNEREXDataManager>().Get("scenarios");
		Assert.Empty(model.AllScenarios);

		session.Connect();

		// D is listed among R's children but is in no category, so four scenarios load, and R's
		// children are only A and B.
		Harness.Assert(() => model.AllScenarios.Count == 4);
		ScenarioComponent r = get(tree, R), a = get(tree, A), b = get(tree, B), c = get(tree, C);
		Assert.Equal(new[] { r }, tree.Roots);
		Assert.Equal(new[] { a, b }, r.Children);
		Assert.Equal(new[] { c }, a.Children);
		Assert.Same(a, c.Parent);
		Assert.True(r.IsRoot && a.Available && c.Completed);
		Assert.False(b.Available || b.Completed || a.IsRoot);
		Assert.Equal(A, ((ReadOnlyAttributes)a).GetAttribute<string>(new AttributeDefinition("title")).Value);
	}

	static void diff(GameServer server, string fields)
	{
		// The '#' marker stands for D's ID, so each diff targets D.
		server.Push(("{'name':'ScenarioDiff','value':{" + fields + "}}").Replace('\'', '"').Replace("#", D));
	}

	[Fact]
	public void DiffsShowChangeAndHideScenarios()
	{
		GameServer server = Harness.StartServer(Tree);
		var tree = scenarios(Harness.Connect(), new Errors());
		Harness.Assert(() => tree.Initialized);
		ScenarioComponent r = get(tree, R);

		// Making D visible attaches it under R, whose child list already names it, and marks it
		// available in the same diff.
		diff(server, "'visible':[{'scenarioID':'#','attributes':{},'children':[]}],'available':['#']");
		Harness.Assert(() => get(tree, D) != null);
		ScenarioComponent d = get(tree, D);
		Assert.True(d.Available);
		Assert.Same(r, d.Parent);
		Assert.Contains(d, r.Children);

		// Completion and unavailability arrive together, and both flags are expected to change.
		diff(server, "'completed':['#'],'unavailable':['#']");
		Harness.Assert(() => d.Completed);
		Assert.False(d.Available);

		diff(server, "'invisible':['#']");
		Harness.Assert(() => get(tree, D) == null);
		Assert.DoesNotContain(d, r.Children);
	}

	[Fact]
	public void ServerErrorReachesTheHandlerAndALaterRequestIsSent()
	{
		GameServer server = Harness.StartServer();
		var errors = new Errors();
		var tree = scenarios(Harness.Connect(), errors);
		// With no canned reply, only the request that connecting sends is received.
		Harness.Assert(() => server.Received.Count == 1);

		server.Push("{\"name\":\"ScenarioServerError\",\"value\":{}}");
		Harness.Assert(() => errors.Count == 1);
		// Both ScenarioServerError and ScenarioNotAvailable go to the handler, and each time a
		// later Request must still send a new message to the server.
		Assert.Equal(ErrorCode.SERVER_COMMUNICATION, errors.Code);
		((IAsyncData)tree).Request();
		Harness.Assert(() => server.Received.Count == 2);

		server.Push("{\"name\":\"ScenarioNotAvailable\",\"value\":{}}");
		Harness.Assert(() => errors.Count == 2);
		((IAsyncData)tree).Request();
		Harness.Assert(() => server.Received.Count == 3);
		Assert.Equal("GetProtobufScenarios", (string)server.Received[2]["name"]);
	}

	static string state(string pick)
	{
		// A draft user state whose only previous pick is the given archetype, marked true.
		return "{'name':'ActiveDraftUserState','currentSubState':{},'collection':{'previousPicks':[{'Item1':'" + pick + "','Item2':true}]}}";
	}

	[Fact]
	public void DraftsLoadUpdateEndAndClearOnDisconnect()
	{
		GameServer server = Harness.StartServer(("{'GetActiveDrafts':[{'name':'ActiveDrafts','value':{'states':{'d1':" + state("a1") + "}}}]}").Replace('\'', '"'));
		var session = Harness.Connect();
		var drafts = new GameObject("drafts").AddComponent<DraftProvider>();
		drafts.SetSource(new WargDraftSource(drafts, session));
		((IAsyncData)drafts).Request();

		Harness.Assert(() => drafts.Initialized);
		DraftVersionModel d1 = drafts.All[new DraftEntryID("d1")];
		Assert.Equal(new[] { new ArchetypeID("a1") }, d1.Collection.PreviousPicks);

		// A state update for an unknown instance adds a second draft.
		server.Push(("{'name':'DraftStateUpdated','value':{'instanceID':'d2','state':" + state("a2") + "}}").Replace('\'', '"'));
		Harness.Assert(() => drafts.All.Count == 2);
		Assert.Equal(new[] { new ArchetypeID("a2") }, drafts.All[new DraftEntryID("d2")].Collection.PreviousPicks);

		server.Push("{'name':'DraftEnded','value':{'instanceID':'d1','result':{'name':'EndedDraftResult'}}}".Replace('\'', '"'));
		Harness.Assert(() => drafts.All.Count == 1);
		// DraftEnded removes d1 from All and clears DraftUserState on the d1 object the test still
		// holds.
		Assert.Null(d1.DraftUserState);

		// Stopping the server is expected to clear all drafts and reset Initialized.
		server.Stop();
		Harness.Assert(() => !drafts.Initialized && drafts.All.Count == 0);
	}
}
