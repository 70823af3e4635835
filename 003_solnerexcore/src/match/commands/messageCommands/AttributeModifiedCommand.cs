/*
 * Command that applies a changed attribute to one entity in the match's entity set. It can be
 * built from an AttributeModified message, taking the attribute's read-only form, or straight from
 * an ID and attribute. execute does its work in a single step and yields nothing.
 */
using System.Collections;
using solnerex.core.attributes;
using solnerex.core.attributes.messages;
using solnerex.core.commands;
using solnerex.core.match.data;

namespace solnerex.core.match.commands.messageCommands
{
    public class AttributeModifiedCommand : Command
    {
        public readonly ReadOnlyAttribute Attribute;
        public readonly EntityID EntityID;

        [MessageCommandConstructor]
        public AttributeModifiedCommand(AttributeModified message)
        {
            EntityID = message.EntityID;
            // Only the read-only form of the message's attribute is stored.
            Attribute = message.Attribute.AsReadOnly;

        }

        public AttributeModifiedCommand(EntityID entityID, ReadOnlyAttribute attribute)
        {
            EntityID = entityID;
            Attribute = attribute;
        }

        protected override IEnumerator execute()
        {
            EntitiesProvider.Find().Entities.ModifyAttribute(EntityID, Attribute);
            yield break;
        }
    }
}
