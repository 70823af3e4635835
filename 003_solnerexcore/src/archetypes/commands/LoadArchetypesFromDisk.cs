/*
 * A command that reads a cached archetype set from a directory. In a single step execute reads the
 * checksum and keys files, leaving Checksum null when no cache can be used. ParseInto then creates
 * one component per key, each reading the file named after its archetype ID in the same directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using solnerex.core.commands;
using solnerex.Protobuf;
using solnerex.core.protobuf;
using UnityEngine;

namespace solnerex.core.archetypes.commands
{
	public class LoadArchetypesFromDisk : Command, IFailable
	{
		public string Checksum { get; private set; }
		private readonly string directory;

		private UUID[] protoKeys;

		ErrorInfo Error = ErrorInfo.NONE;

		public LoadArchetypesFromDisk(string directory)
		{
			this.directory = directory;

			Checksum = null;
		}

		protected override IEnumerator execute()
		{
			string checksumPath = Path.Combine(directory, "checksum");
			string keysPath = Path.Combine(directory, "keys");

			try
			{
				// Both files must exist; if either is missing, Checksum and protoKeys both stay
				// null.
				if (File.Exists(keysPath) && File.Exists(checksumPath))
				{
					Checksum = File.ReadAllText(checksumPath);
					protoKeys = ProtobufProcessor.FromDisk<UUID[]>(keysPath);
					// An empty key list deletes the checksum file, so later loads treat the cache
					// as missing.
					if (protoKeys == null || protoKeys.Length == 0)
					{
						Checksum = null;
						File.Delete(checksumPath);
					}

				}
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				// Errors are reported through Status rather than thrown, with Checksum cleared to
				// mark the cache as unusable.
				Error.Exception = e;
				Checksum = null;
			}

			yield break;
		}

		/// <summary>
		/// Needs execute to have loaded keys, and the target dictionary's Add throws if an ID is
		/// already present.
		/// </summary>
		public void ParseInto(IDictionary<ArchetypeID, ArchetypeComponent> archetypes, IArchetypeFactory factory)
		{
			GC.Collect();

			foreach (UUID protoKey in protoKeys)
			{
				ArchetypeID archetypeID = new ArchetypeID(protoKey.ToGuid());
				archetypes.Add(archetypeID, factory.Create(archetypeID, new ProtobufAttributes(Path.Combine(directory, archetypeID.ToString()))));
			}

			GC.Collect();
		}

		#region IFailable implementation

		public ErrorInfo Status()
		{
			return Error;
		}

		bool IFailable.Completed
		{
			get { return Completed; }
		}

		#endregion
	}
}
