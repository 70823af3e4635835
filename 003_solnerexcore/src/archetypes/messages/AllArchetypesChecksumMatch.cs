namespace solnerex.core.archetypes.messages
{
	/// <summary>
	/// The server's answer when the cached checksum is its own: the disk copy is current.
	/// </summary>
	public class AllArchetypesChecksumMatch : NetworkMessageEvent
	{
	}
}
