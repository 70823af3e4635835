using core.data.JSON;
using solnerex.core.match;
using JsonFx.Json;

namespace solnerex.core.attributes.messages
{
    /// <summary>
    /// Message to notify listeners that an attribute has been removed.
    /// </summary>
    [SolnerexJsonMessage(false)]
    public class AttributeRemoved : GameMessage
    {
        /// <summary>
        /// ID of an Attributes instance that the attribute was removed for.
        /// </summary>
        [JsonName("entityID")]
        public EntityID EntityID;

        /// <summary>
        /// Attribute name.
        /// </summary>
        [JsonName("attributeName")]
        public IAttributeDefinition AttributeName;

        /// <summary>
        /// Parameterless constructor used when the message is deserialized from JSON.
        /// </summary>
        public AttributeRemoved() { }
    }
}
