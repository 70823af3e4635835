using System.Collections.Generic;
using pie.ui;

/// <summary>
/// The dialog model under its game name.
/// </summary>
public class SOLNEREXDialogModel : DialogModel
{
	public SOLNEREXDialogModel()
	{
	}

	public SOLNEREXDialogModel(string title, string message, IList<string> buttons)
		: base(title, message, buttons)
	{
	}
}
