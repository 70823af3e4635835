namespace pie.socialv2.data
{
	/// <summary>
	/// How many lines of a room arrived while another room was selected.
	/// </summary>
	public class UnreadMessageData
	{
		public int count;
	}
}
