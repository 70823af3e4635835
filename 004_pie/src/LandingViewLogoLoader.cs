/*
 * Loads the landing-page logo texture from an asset bundle, picking the logo by appending the
 * dynamic config's LandingPageRelease value to the asset path.
 */
using UnityEngine;

public class LandingViewLogoLoader : MonoBehaviour
{

	[SerializeField] AssetBundleTexture assetBundleTexture;

	public void Start()
	{

		SOLNEREXDataManager datamanager = GameManagers.GetMgr<SOLNEREXDataManager>() ;
		PieDynamicConfig dynamicConfig = datamanager.Get("PieDynamicConfig") as PieDynamicConfig;
		string releaseState = dynamicConfig.Config.LandingPageRelease;

		assetBundleTexture.LoadAsset("LandingPageLogo/Logo" + releaseState);
		
	}
}
