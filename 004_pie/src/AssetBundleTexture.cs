using UnityEngine;

/// <summary>
/// Shows a named texture in this object's UITexture. No asset bundles ship with the game, so the
/// texture is looked up in Resources; a missing one leaves a blank texture.
/// </summary>
public class AssetBundleTexture : MonoBehaviour
{
	public void LoadAsset(string asset)
	{
		Texture texture = Resources.Load<Texture>(asset);
		GetComponent<UITexture>().mainTexture = texture != null ? texture : new Texture2D(1, 1);
	}
}
