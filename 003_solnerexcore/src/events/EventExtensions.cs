using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace solnerex.core.events
{
	/// <summary>
	/// Events sent to an object: DispatchEvent hands an event to the listeners that object has for
	/// the event's type or a base type.
	/// </summary>
	public static class EventExtensions
	{
		private static readonly ConditionalWeakTable<object, List<Delegate>> listeners = new ConditionalWeakTable<object, List<Delegate>>();

		public static void AddListener<T>(this object target, Action<T> handler)
		{
			List<Delegate> handlers = listeners.GetOrCreateValue(target);
			if (!handlers.Contains(handler))
				handlers.Add(handler);
		}

		public static void RemoveListener<T>(this object target, Action<T> handler)
		{
			listeners.GetOrCreateValue(target).Remove(handler);
		}

		public static void DispatchEvent(this object target, object evt)
		{
			List<Delegate> handlers;
			if (!listeners.TryGetValue(target, out handlers))
				return;
			foreach (Delegate handler in handlers.ToArray())
			{
				if (handler.GetType().GetGenericArguments()[0].IsInstanceOfType(evt))
					handler.DynamicInvoke(evt);
			}
		}
	}
}
