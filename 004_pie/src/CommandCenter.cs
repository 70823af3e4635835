using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands each signal to the registered mediators that list it.
/// </summary>
public class CommandCenter : MonoBehaviour
{
	private readonly List<IMediator> mediators = new List<IMediator>();

	public void RegisterMediator(IMediator mediator)
	{
		mediators.Add(mediator);
	}

	public void RemoveMediator(IMediator mediator)
	{
		mediators.Remove(mediator);
	}

	/// <summary>
	/// Signals carry no payload. A mediator may register or remove mediators while it handles one.
	/// </summary>
	public void NotifyObservers(string signal)
	{
		foreach (IMediator mediator in mediators.ToArray())
		{
			if (Array.IndexOf(mediator.ListSignals(), signal) >= 0)
			{
				mediator.HandleSignal(signal, null);
			}
		}
	}
}
