using UnityEngine;

/// <summary>
/// The game's text input, on the text-area plug-in. Typed text (the widget kit's OnInput message)
/// edits its text and sends OnInputChanged to its object; Return sends OnSubmit instead.
/// </summary>
public class FTPInputField : PieFTPTextArea
{
	void OnInput(string input)
	{
		if (input == "\n" || input == "\r")
		{
			SendMessage("OnSubmit", SendMessageOptions.DontRequireReceiver);
			return;
		}
		text = input == "\b" ? text.Substring(0, System.Math.Max(0, text.Length - 1)) : text + input;
		SendMessage("OnInputChanged", SendMessageOptions.DontRequireReceiver);
	}
}
