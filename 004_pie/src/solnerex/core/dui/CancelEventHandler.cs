/*
 * Handler signature taking a sender and System.ComponentModel.CancelEventArgs; it is a separate
 * type from System.ComponentModel.CancelEventHandler.
 */
using System.ComponentModel;
using solnerex.core.commands;
using solnerex.core.notification;

namespace solnerex.core.dui
{
	public delegate void CancelEventHandler(object sender, CancelEventArgs e);
}
