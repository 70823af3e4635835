/*
 * Command that adds an entity, together with its owning player and parent entity, to the match's
 * entity set. The three IDs are copied from an EntityAdded message, and execute runs in a single
 * step.
 */
using System.Collections;
using solnerex.core.account;
using solnerex.core.commands;
using solnerex.core.match.data;
using solnerex.core.match.messages;

namespace solnerex.core.match.commands.messageCommands
{
    public class EntityAddedCommand : Command
    {
        public readonly EntityID EntityID;
        public readonly EntityID ParentEntityID;
        public readonly AccountID OwningPlayerID;

        [MessageCommandConstructor]
        public EntityAddedCommand(EntityAdded message)
        {
            EntityID = message.EntityID;
            ParentEntityID = message.ParentEntityID;
            OwningPlayerID = message.OwningPlayerID;
        }

        protected override IEnumerator execute()
        {
            EntitiesProvider.Find().Entities.Add(EntityID, OwningPlayerID, ParentEntityID);
            yield break;
        }
    }
}
