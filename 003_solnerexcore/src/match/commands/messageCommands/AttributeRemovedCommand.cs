/*
 * Command that removes an attribute from one entity in the match's entity set. It is built from an
 * AttributeRemoved message and does its work in a single step of execute.
 */
using System.Collections;
using solnerex.core.attributes;
using solnerex.core.attributes.messages;
using solnerex.core.commands;
using solnerex.core.match.data;

namespace solnerex.core.match.commands.messageCommands
{
    public class AttributeRemovedCommand : Command
    {
        public readonly IAttributeDefinition Attribute;
        public readonly EntityID EntityID;

        [MessageCommandConstructor]
        public AttributeRemovedCommand(AttributeRemoved message)
        {
            EntityID = message.EntityID;
            // The message's AttributeName is stored as the attribute definition that is passed to
            // RemoveAttribute.
            Attribute = message.AttributeName;
        }

        protected override IEnumerator execute()
        {
            EntitiesProvider.Find().Entities.RemoveAttribute(EntityID, Attribute);
            yield break;
        }
    }
}
