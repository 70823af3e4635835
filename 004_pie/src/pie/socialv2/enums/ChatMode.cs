namespace pie.socialv2.enums
{
	/// <summary>
	/// Where the chat is used: outside a match, or in the playmat.
	/// </summary>
	public enum ChatMode
	{
		Nonplaymat,
		Playmat
	}
}
