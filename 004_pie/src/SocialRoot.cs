using pie.socialv2.generators;
using UnityEngine;

/// <summary>
/// Hands the social store's composition to the SubscriptionProvider on this object, so the social
/// subscribers under it bind.
/// </summary>
public class SocialRoot : MonoBehaviour
{
	void Start()
	{
		GetComponent<SubscriptionProvider>().Data = GameManagers.GetMgr<SocialProvider>().GetGenerator<SocialGenerator>().Data;
	}
}
