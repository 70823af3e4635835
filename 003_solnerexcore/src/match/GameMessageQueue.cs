using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using solnerex.core.commands;
using UnityEngine;

namespace solnerex.core.match
{
	/// <summary>
	/// Turns each queued game message into the command whose [MessageCommandConstructor] takes
	/// its type, and runs those commands one after another on the command executor. A message with
	/// no such command is passed over.
	/// </summary>
	public class GameMessageQueue : MonoBehaviour
	{
		private static readonly Dictionary<Type, ConstructorInfo> commandConstructors = typeof(GameMessageQueue).Assembly.GetTypes()
			.SelectMany(t => t.GetConstructors())
			.Where(c => c.IsDefined(typeof(MessageCommandConstructorAttribute), false))
			.ToDictionary(c => c.GetParameters()[0].ParameterType);

		private readonly Queue<IGameMessage> messages = new Queue<IGameMessage>();
		private Command running;

		public static GameMessageQueue Find()
		{
			return Finder.FindOrThrow<GameMessageQueue>();
		}

		public void Enqueue(IGameMessage message)
		{
			messages.Enqueue(message);
		}

		private void Update()
		{
			while ((running == null || running.Completed) && messages.Count > 0)
			{
				IGameMessage message = messages.Dequeue();
				ConstructorInfo constructor;
				if (!commandConstructors.TryGetValue(message.GetType(), out constructor))
					continue;
				running = (Command)constructor.Invoke(new object[] { message });
				CommandUtil.Execute(running);
			}
		}
	}
}
