// Stands in for the widget kit's UITexture: holds its texture, draws nothing.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;
}
