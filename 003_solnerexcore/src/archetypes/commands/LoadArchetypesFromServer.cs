/*
 * A command that asks the server for archetypes, sending the local checksum, and waits one step at
 * a time for one of three outcomes. A full list sets ArchetypesFound, a checksum match means the
 * local cache is still current, and a disconnect counts as failure. The listeners live only while
 * execute waits and are removed once an outcome arrives. ParseInto then builds components from the
 * received list.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using solnerex.core.commands;
using solnerex.core.archetypes.messages;
using solnerex.core.protobuf;
using solnerex.core.session;

namespace solnerex.core.archetypes.commands
{
	public class LoadArchetypesFromServer : Command
	{
		private readonly SessionProvider sessionProvider;
		private readonly string checksum;

		public AllArchetypesFound ArchetypesFound { get; private set; }
		public bool ChecksumMatched { get; private set; }

		/// <summary>
		/// Null while waiting, true after either server reply, and false after a disconnect;
		/// Succeeded is true only in the true case.
		/// </summary>
		private bool? successStatus;

		public bool Succeeded
		{
			get { return successStatus == true; }
		}

		public LoadArchetypesFromServer(SessionProvider sessionProvider, string checksum)
		{
			this.sessionProvider = sessionProvider;
			this.checksum = checksum;
		}

		protected override IEnumerator execute()
		{
			successStatus = null;

			sessionProvider.AddListener<SessionProvider.Disconnected>(handleDisconnect);
			sessionProvider.AddListener<AllArchetypesFound>(handleAllArchetypesFound);
			sessionProvider.AddListener<AllArchetypesChecksumMatch>(handleChecksumMatch);
			sessionProvider.Write(new ArchetypeCommands.GetProtobufAllArchetypesList(checksum));

			// Each handler sets this flag, which ends the wait; with no reply and no disconnect
			// the command keeps waiting.
			while (successStatus == null)
				yield return null;

			sessionProvider.RemoveListener<SessionProvider.Disconnected>(handleDisconnect);
			sessionProvider.RemoveListener<AllArchetypesFound>(handleAllArchetypesFound);
			sessionProvider.RemoveListener<AllArchetypesChecksumMatch>(handleChecksumMatch);
		}

		private void handleAllArchetypesFound(AllArchetypesFound evt)
		{
			successStatus = true;
			ChecksumMatched = false;
			ArchetypesFound = evt;
		}

		private void handleChecksumMatch(AllArchetypesChecksumMatch evt)
		{
			successStatus = true;
			ChecksumMatched = true;
			ArchetypesFound = null;
		}

		private void handleDisconnect()
		{
			successStatus = false;
			ChecksumMatched = false;
			ArchetypesFound = null;
		}

		/// <summary>
		/// Use only when Succeeded is true and ChecksumMatched is false, since ArchetypesFound is
		/// null in every other case. Each archetype gets the path of a file named after its ID in
		/// the given directory.
		/// </summary>
		public void ParseInto(IDictionary<ArchetypeID, ArchetypeComponent> archetypes, IArchetypeFactory factory, string directory)
		{
			foreach (solnerex.Protobuf.Archetype protoArchetype in ArchetypesFound.Archetypes)
			{
				ArchetypeID archetypeID = new ArchetypeID(protoArchetype.guid.ToGuid());
				archetypes.Add(archetypeID, factory.Create(archetypeID, new ProtobufAttributes(Path.Combine(directory, archetypeID.ToString()), protoArchetype.attributes)));
			}
		}
	}
}
