using System;
using System.Collections.Generic;
using solnerex.core.data.composition;

namespace pie.ui
{
	/// <summary>
	/// A dialog's texts and buttons, and the result its pressed button sets before the popup is
	/// dequeued.
	/// </summary>
	public class DialogModel : DataComponent
	{
		public string Title;
		public string Message;
		public IList<string> Buttons;
		public DialogResult Result;

		/// <summary>
		/// Raised when its popup is dequeued; the sender is the popup's DataComposition.
		/// </summary>
		public event EventHandler onCloseCallback;

		public DialogModel()
		{
		}

		public DialogModel(string title, string message, IList<string> buttons)
		{
			Title = title;
			Message = message;
			Buttons = buttons;
		}

		public void Closed(DataComposition owner)
		{
			if (onCloseCallback != null) onCloseCallback(owner, EventArgs.Empty);
		}
	}
}
