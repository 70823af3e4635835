// Stands in for the Kontagent analytics service: events are logged, never sent.
using UnityEngine;

public class KontagentManager : MonoBehaviour
{
	public void LogKontagentMessage(KontagentCustomEvent customEvent)
	{
		Debug.Log("Kontagent event " + customEvent);
	}
}
