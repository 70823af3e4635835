/*
 * Posts LANDING_PAGE_OPEN on Awake and EVENT_NOTICE_DEQUEUE on Start through the command center,
 * so observers always receive them in that order.
 */
using UnityEngine;

public class LandingViewMediator : MonoBehaviour
{	
	public LandingViewMediator() : base()
	{
	}

	void Awake()
	{
		GameManagers.Get().GetManager<CommandCenter>().NotifyObservers(PieNotifications.LANDING_PAGE_OPEN);
	}

	public void Start()
	{
		GameManagers.Get().GetManager<CommandCenter>().NotifyObservers(PieNotifications.EVENT_NOTICE_DEQUEUE);
	}
}
