// Stands in for the FreeType plug-in's text area: it holds text and layout settings and measures
// the text with a fixed font metric, each character CharacterSize/2 wide and each line
// CharacterSize high; lines wrap at lineWidth and stop at maxLineCount (0: no limit). Draws nothing.
using System;
using UnityEngine;

public class FreeTypePluginTextArea : MonoBehaviour
{
	public string text = string.Empty;
	public string fontFamily = string.Empty;
	public string fontStyle = string.Empty;
	public float CharacterSize = 20f;
	public FreeTypePlugin.ChunkType chunkType;
	public TextAnchor Anchor;
	public int lineWidth;
	public int maxLineCount;

	Color mColor = Color.white;
	Color? mInitialColor;

	public Color color
	{
		get { return mColor; }
		set
		{
			if (mInitialColor == null) mInitialColor = value;
			mColor = value;
		}
	}

	/// <summary>The first colour the area was given (white until then).</summary>
	public Color InitialColor { get { return mInitialColor ?? mColor; } }

	public Transform cachedTransform { get { return transform; } }

	/// <summary>Width of the longest laid-out line and height of all lines.</summary>
	public Vector2 Size
	{
		get
		{
			float advance = CharacterSize / 2f;
			int lines = 0, longest = 0;
			foreach (string line in (text ?? string.Empty).Split('\n'))
			{
				int perLine = Math.Max(1, lineWidth > 0 ? (int)(lineWidth / advance) : line.Length);
				lines += Math.Max(1, (line.Length + perLine - 1) / perLine);
				longest = Math.Max(longest, Math.Min(line.Length, perLine));
			}
			if (maxLineCount > 0) lines = Math.Min(lines, maxLineCount);
			return new Vector2(longest * advance, lines * CharacterSize);
		}
	}
}
