/*
 * Incoming server message saying a draft has ended, with its result and two reward lists;
 * DraftProvider reads only InstanceID from it.
 */
using core.data.JSON;
using solnerex.core.draft.serialization;
using solnerex.core.products;
using JsonFx.Json;

namespace solnerex.core.draft.messages.incoming
{
    [SolnerexJsonMessage(false)]
    public class DraftEnded : NetworkMessageEvent
    {
        [JsonName("instanceID")]
        public DraftEntryID InstanceID;

        [JsonName("result")]
        public DraftResult Result;

        [JsonName("chestRewards")]
        public RewardDefinition[] ChestRewards;

        [JsonName("rewards")]
        public RewardDefinition[] Rewards;
    }
}
