/*
 * Command that removes one entity from the match's entity set, using the ID taken from an
 * EntityDestroyed message; execute runs in a single step.
 */
using System.Collections;
using solnerex.core.commands;
using solnerex.core.match.data;
using solnerex.core.match.messages;

namespace solnerex.core.match.commands.messageCommands
{
    public class EntityDestroyedCommand : Command
    {
        public readonly EntityID EntityID;

        [MessageCommandConstructor]
        public EntityDestroyedCommand(EntityDestroyed message)
        {
            EntityID = message.EntityID;
        }

        protected override IEnumerator execute()
        {
            EntitiesProvider.Find().Entities.Remove(EntityID);
            yield break;
        }
    }
}
