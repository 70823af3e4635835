using core.data.JSON;

namespace solnerex.core.collection.messages.incoming
{
	[SolnerexJsonMessage(false)]
	public class CollectionCountFound : NetworkMessageEvent
	{
        /// <summary>
        /// Every card the player owns, with its tradable and nontradable counts.
        /// </summary>
        public CollectionCount[] collectionCountList;
	}
}
