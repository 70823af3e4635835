using System;
using System.IO;
using ProtoBuf;

namespace solnerex.core.protobuf
{
	/// <summary>
	/// Keeps protobuf messages in files.
	/// </summary>
	public static class ProtobufProcessor
	{
		/// <summary>
		/// Null when the file is missing or cannot be parsed.
		/// </summary>
		public static T FromDisk<T>(string path) where T : class
		{
			try
			{
				using (FileStream file = File.OpenRead(path))
					return Serializer.Deserialize<T>(file);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Creates the file's folder when it is missing.
		/// </summary>
		public static void ToDisk<T>(T message, string path)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (FileStream file = File.Create(path))
				Serializer.Serialize(file, message);
		}
	}
}
