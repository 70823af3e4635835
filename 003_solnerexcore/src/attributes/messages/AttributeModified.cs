using core.data.JSON;
using solnerex.core.match;
using JsonFx.Json;

namespace solnerex.core.attributes.messages
{
    /// <summary>
    /// Message to notify listeners that an attribute has been modified.
    /// </summary>
    [SolnerexJsonMessage(false)]
    public class AttributeModified : GameMessage
    {
        /// <summary>
        /// ID of an Attributes instance that the attribute was modified for.
        /// </summary>
        [JsonName("entityID")]
        public EntityID EntityID;

        /// <summary>
        /// Attribute that was modified.
        /// </summary>
        [JsonName("attribute")]
        public IAttribute Attribute;

        public AttributeModified() { }

        public override string ToString()
        {
            // Dereferences Attribute, so calling this while Attribute is null throws.
            return string.Format("[AttributeModified] EntityID: {0}, Attribute: {1}, Value: {2}", EntityID, Attribute.Name, Attribute.Value);
        }
    }
}
