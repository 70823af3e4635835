using UnityEngine;

/// <summary>
/// Loads a texture into the UITexture on its object. Assets come from Resources, so missing art
/// leaves the texture empty.
/// </summary>
public class AssetBundleTexture : MonoBehaviour
{
	public void LoadAsset(string path)
	{
		GetComponent<UITexture>().mainTexture = Resources.Load<Texture>(path);
	}
}
