/*
 * Command that introduces an entity to the match's entity set by ID, name and attribute map. All
 * three come from an EntityIntroduced message and are passed to Introduce in a single step.
 */
using System.Collections;
using solnerex.core.attributes;
using solnerex.core.commands;
using solnerex.core.match.data;
using solnerex.core.match.messages;

namespace solnerex.core.match.commands.messageCommands
{
    public class EntityIntroducedCommand : Command
    {
        public readonly EntityID EntityID;
        public readonly MutableAttributes Attributes;
        private readonly string entityName;

        [MessageCommandConstructor]
        public EntityIntroducedCommand(EntityIntroduced message)
        {
            EntityID = message.EntityID;
            entityName = message.EntityName;
            Attributes = message.AttributeMap;
        }

        protected override IEnumerator execute()
        {
            EntitiesProvider.Find().Entities.Introduce(EntityID, entityName, Attributes);
            yield break;
        }
    }
}
