using System.Collections.Generic;
using System.IO;
using System.Linq;
using solnerex.core.attributes;
using solnerex.Protobuf;

namespace solnerex.core.protobuf
{
	/// <summary>
	/// Attributes kept in one protobuf file: read from it, or taken from the server and written
	/// there.
	/// </summary>
	public class ProtobufAttributes : MutableAttributes
	{
		private readonly string file;

		/// <summary>
		/// Throws when the file cannot be read.
		/// </summary>
		public ProtobufAttributes(string file) : base(read(file))
		{
			this.file = file;
		}

		public ProtobufAttributes(string file, IEnumerable<Attribute> protoAttrs) : base(protoAttrs.Select(a => a.ToIAttribute()))
		{
			this.file = file;
			Save();
		}

		/// <summary>
		/// Writes the attributes as they are now.
		/// </summary>
		public void Save()
		{
			ProtobufProcessor.ToDisk(this.Select(a => new Attribute { name = a.Name, value = (string)a.Value }).ToList(), file);
		}

		private static IEnumerable<IAttribute> read(string file)
		{
			List<Attribute> protoAttrs = ProtobufProcessor.FromDisk<List<Attribute>>(file);
			if (protoAttrs == null)
				throw new IOException("Unable to read attributes from " + file);
			return protoAttrs.Select(a => a.ToIAttribute());
		}
	}
}
