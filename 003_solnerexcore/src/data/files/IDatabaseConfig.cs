namespace solnerex.core.data.files
{
	/// <summary>
	/// How a local database is set up: its schema version and the prebuilt file to start from.
	/// </summary>
	public interface IDatabaseConfig
	{
		int SchemaVersion { get; }

		string PrebuiltPath { get; }
	}
}
