/*
 * Turns a SelectionMessage or a SelectionFinished message into a Command, one overload each.
 */
using solnerex.core.commands;
using solnerex.core.match.selection.messages;

namespace solnerex.core.match.delorean
{
  public interface ISelectionCommandParser
  {
    Command GetCommand(SelectionMessage message);
    Command GetCommand(SelectionFinished message);
  }
}
