/*
 * Gives this object's subscription provider the landing-page data on Start, or an empty
 * composition when the data manager has no landing-page model.
 */
using solnerex.core.data.composition;
using UnityEngine;

namespace landing.DynamicLandingPage
{
	class LandingPageRoot : MonoBehaviour
	{
		void Start()
		{
			SubscriptionProvider subscription = GetComponent<SubscriptionProvider>();

			SOLNEREXDataManager dataManager = GameManagers.GetMgr<SOLNEREXDataManager>();
			LandingPageModel landingPageModel = (LandingPageModel) (dataManager.Get("LandingPage") );

			if (landingPageModel == null)
			{
				subscription.Data = new DataComposition();
			}
			else
			{
				subscription.Data = new DataComposition(
					new LandingPageData(landingPageModel)
				);
			}
		}	
	}
}
