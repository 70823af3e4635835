using UnityEngine;

public class LandingViewMediator : MonoBehaviour
{	
	public LandingViewMediator() : base()
	{
	}

	void Awake()
	{
		// Sent in Awake so observers hear that the page opened before the Start notice below.
		GameManagers.Get().GetManager<CommandCenter>().NotifyObservers("LANDING_PAGE_OPEN");
	}

	public void Start()
	{
		GameManagers.Get().GetManager<CommandCenter>().NotifyObservers("EventNoticeDequeue");
	}
}
