using System;
using solnerex.core.session;
using UnityEngine;

/// <summary>
/// The session under the name the pie code uses: every call goes to the SessionProvider.
/// </summary>
public class MessageCenterBehaviour : MonoBehaviour
{
	public static MessageCenterBehaviour Instance
	{
		get { return FindObjectOfType<MessageCenterBehaviour>(); }
	}

	public void AddListener<T>(Action<T> handler)
	{
		SessionProvider.Find().AddListener(handler);
	}

	public void RemoveListener<T>(Action<T> handler)
	{
		SessionProvider.Find().RemoveListener(handler);
	}

	public void SendMessage(object message)
	{
		SessionProvider.Find().Write(message);
	}

	public void SendSimpleMessage(string name)
	{
		SessionProvider.Find().WriteSimpleMessage(name);
	}
}
