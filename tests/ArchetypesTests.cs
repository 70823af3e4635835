/*
 * Checks how the Archetypes facade loads, caches and updates archetypes against a scripted server.
 * A first start asks with no checksum and writes a checksum file, a keys file and one file per
 * archetype id under the data path. Later starts send the cached checksum and read from disk. Each
 * start stops the previous server and builds a new one over the same folder, so a second start
 * acts as a relaunch, and Dispose removes the folder.
 */
using System.IO;
using System.Linq;
using solnerex.core.archetypes;
using solnerex.core.commands;
using solnerex.core.data.async;
using solnerex.core.protobuf;
using UnityEngine;
using Xunit;

public class ArchetypesTests : System.IDisposable
{
	/// <summary>
	/// Archetype ids; they are also the cache file names checked at 704.
	/// </summary>
	const string A = "00000000-0000-0000-0000-00000000000a", B = "00000000-0000-0000-0000-00000000000b", C = "00000000-0000-0000-0000-00000000000c";
	/// <summary>
	/// A folder unique to this test, since xUnit builds a new instance for each test.
	/// </summary>
	readonly string dir = Path.Combine(Path.GetTempPath(), "archetypes-test-" + System.Guid.NewGuid());
	GameServer server;
	WargArchetypesSource source;

	/// <summary>
	/// Single quotes become JSON double quotes in start or before a push.
	/// </summary>
	static string arch(string id, string name)
	{
		return "{'guid':{'value':'" + id + "'},'attributes':[{'name':'name','value':'" + name + "'}]}";
	}

	/// <summary>
	/// For example, list("c1") gives {'checksum':'c1','archetypes':[]}, a reply with no archetypes
	/// of its own.
	/// </summary>
	static string list(string checksum, params string[] archetypes)
	{
		return "{'checksum':'" + checksum + "','archetypes':[" + string.Join(",", archetypes) + "]}";
	}

	public void Dispose()
	{
		server.Stop();
		Directory.Delete(dir, true);
	}

	/// <summary>
	/// A new engine and server holding the list, and the Archetypes facade built as the start does.
	/// </summary>
	Archetypes start(string found)
	{
		// Leaves the cache folder in place, so this start reads what the last one wrote.
		if (server != null)
			server.Stop();
		server = Harness.StartServer(("{'AllArchetypesFound':" + found + "}").Replace('\'', '"'));
		// Set before the session and facade exist, so the cache lands in this test's folder.
		EngineHost.PersistentDataPath = dir;
		var session = Harness.Connect();
		var go = new GameObject("archetypes");
		var archetypes = go.AddComponent<Archetypes>();
		// Kept in a field so a test can see the source empty after a disconnect.
		source = new WargArchetypesSource(session, go.AddComponent<CommandExecutor>(), ArchetypesManager.Instance);
		archetypes.SetSource(source);
		((IAsyncData)archetypes).Request();
		Harness.Assert(() => archetypes.Initialized);
		return archetypes;
	}

	string nameOf(Archetypes archetypes, string id)
	{
		// Reads the name through the facade's All map, not through the manager.
		return AttributeCache.LocalizedName.ValueIn(archetypes.All[new ArchetypeID(id)].Attributes);
	}

	string[] requestedChecksums()
	{
		// Checksums of every list request the current server saw, in order; null where a request
		// had none.
		return server.Received.Where(r => (string)r["name"] == "GetProtobufAllArchetypesList").Select(r => (string)r["value"]["checksum"]).ToArray();
	}

	[Fact]
	public void FirstStartFetchesAndCachesSecondLoadsFromDiskDisconnectEmpties()
	{
		var archetypes = start(list("c1", arch(A, "Drake"), arch(B, "Box")));
		// With no cache yet, the single request carries no checksum.
		Assert.Equal(new string[] { null }, requestedChecksums());
		Assert.Equal("c1", File.ReadAllText(Path.Combine(dir, "archetypes", "checksum")));
		Assert.Equal(2, ProtobufProcessor.FromDisk<solnerex.Protobuf.UUID[]>(Path.Combine(dir, "archetypes", "keys")).Length);
		Assert.True(File.Exists(Path.Combine(dir, "archetypes", A)) && File.Exists(Path.Combine(dir, "archetypes", B)));
		Assert.Equal("Drake", ArchetypesManager.Instance.BaseArchetypes[new ArchetypeID(A)].LocalizedName());
		Assert.NotEqual(0UL, archetypes.Version);

		// The reply holds no archetypes, so both names below can only come from the cached files.
		archetypes = start(list("c1"));
		Assert.Equal(new[] { "c1" }, requestedChecksums());
		// Sorted because the names of A and B, Drake and Box, come out as Box, Drake.
		Assert.Equal(new[] { "Box", "Drake" }, new[] { A, B }.Select(id => nameOf(archetypes, id)).OrderBy(n => n));

		ulong version = archetypes.Version;
		// Stopping the server disconnects: the facade drops Initialized, the source empties and
		// Version still grows.
		server.Stop();
		Harness.Assert(() => !archetypes.Initialized);
		Assert.Empty(source.All);
		Assert.True(archetypes.Version > version);
	}

	[Fact]
	public void UnparsableCacheIsRemovedAndLoadedAgain()
	{
		start(list("c1", arch(A, "Drake"), arch(B, "Box")));
		// Corrupts only A's file; the checksum file still says c1.
		File.WriteAllText(Path.Combine(dir, "archetypes", A), "not protobuf");

		var archetypes = start(list("c1", arch(A, "Drake"), arch(B, "Box")));
		// The c1 request finds a file it cannot parse, so a second request goes out with no
		// checksum, and A's file is written again readable.
		Assert.Equal(new[] { "c1", null }, requestedChecksums());
		Assert.Equal("Drake", nameOf(archetypes, A));
		Assert.Equal("Drake", AttributeCache.LocalizedName.ValueIn(new ProtobufAttributes(Path.Combine(dir, "archetypes", A))));
	}

	[Fact]
	public void PushedUpdateAddsChangesRemovesAndNextStartAgrees()
	{
		var archetypes = start(list("c1", arch(A, "Drake"), arch(B, "Box")));
		ulong version = archetypes.Version;
		// Renames A, adds C, removes B and moves the checksum to c2.
		server.Push(("{'name':'ArchetypesUpdated','value':{'added':[" + arch(A, "Red Drake") + "," + arch(C, "Chest")
			+ "],'removed':[{'value':'" + B + "'}],'checksum':'c2'}}").Replace('\'', '"'));
		Harness.Assert(() => archetypes.Version > version);
		Assert.Equal(new[] { "Red Drake", "Chest" }, new[] { A, C }.Select(id => nameOf(archetypes, id)));
		Assert.False(archetypes.All.ContainsKey(new ArchetypeID(B)));

		// A c2 start with an empty reply must still find A and C, so the push rewrote the cache
		// and its checksum.
		archetypes = start(list("c2"));
		Assert.Equal(new[] { "c2" }, requestedChecksums());
		Assert.Equal(2, archetypes.All.Count);
		Assert.Equal(new[] { "Red Drake", "Chest" }, new[] { A, C }.Select(id => nameOf(archetypes, id)));
	}
}
