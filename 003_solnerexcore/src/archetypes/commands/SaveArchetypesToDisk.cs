/*
 * A command that writes the cache index for a server archetype list. It creates the directory,
 * then writes a keys file holding every archetype guid and a checksum file, all in one step.
 * Failures are not thrown but caught and mapped to ErrorInfo codes that Status returns. Only these
 * two index files are written here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using solnerex.core.commands;
using solnerex.core.archetypes.messages;
using solnerex.core.protobuf;
using UnityEngine;

namespace solnerex.core.archetypes.commands
{
	public class SaveArchetypesToDisk : Command, IFailable
	{
		private readonly string directory;
		private readonly AllArchetypesFound msg;

		private ErrorInfo status;

		public SaveArchetypesToDisk(string directory, AllArchetypesFound msg)
		{
			this.directory = directory;
			this.msg = msg;
		}

		protected override IEnumerator execute()
		{
			// Reset on each run, so Status reflects only the latest attempt.
			status = ErrorInfo.NONE;
			try
			{
				Directory.CreateDirectory(this.directory);

				{
					List<Protobuf.UUID> keys = new List<Protobuf.UUID>(msg.Archetypes.Select(archetype => archetype.guid));
					ProtobufProcessor.ToDisk<IList<Protobuf.UUID>>(keys, Path.Combine(directory, "keys"));
					// The checksum file is written last, so a failure while writing the keys
					// leaves no new checksum behind.
					File.WriteAllText(Path.Combine(directory, "checksum"), msg.Checksum);
				}
			}
			catch (PathTooLongException e)
			{
				// PathTooLong, DirectoryNotFound and FileNotFound exceptions all derive from
				// IOException, so these catches must come before the IOException one or they would
				// get the unspecific code.
				status = new ErrorInfo {Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = e};
			}
			catch (ArgumentException e)
			{
				status = new ErrorInfo {Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = e};
			}
			catch (DirectoryNotFoundException e)
			{
				status = new ErrorInfo {Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = e};
			}
			catch (FileNotFoundException e)
			{
				status = new ErrorInfo {Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = e};
			}
			catch (NotSupportedException e)
			{
				status = new ErrorInfo {Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = e};
			}
			catch (UnauthorizedAccessException e)
			{
				// Access errors from the OS or from the security system both map to the
				// no-permission code.
				status = new ErrorInfo {Code = ArchetypeErrorCodes.CANT_WRITE_NO_PERMISSION, Exception = e};
			}
			catch (System.Security.SecurityException e)
			{
				status = new ErrorInfo {Code = ArchetypeErrorCodes.CANT_WRITE_NO_PERMISSION, Exception = e};
			}
			catch (IOException e)
			{
				status = new ErrorInfo {Code = ArchetypeErrorCodes.CANT_WRITE_UNSPECIFIC_EXCEPTION, Exception = e};
			}
			catch (Exception e)
			{
				// Any other failure is recorded rather than thrown, so the command still
				// completes.
				status = new ErrorInfo {Code = ArchetypeErrorCodes.CANT_WRITE_UNSPECIFIC_EXCEPTION, Exception = e};
			}
			yield break;
		}

		#region IFailable implementation

		public ErrorInfo Status()
		{
			return status;
		}

		bool IFailable.Completed
		{
			get { return Completed; }
		}

		#endregion
	}
}
