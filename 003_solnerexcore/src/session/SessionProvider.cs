using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using core.data.JSON;
using solnerex.core.data.providers;
using solnerex.core.wargServer;
using UnityEngine;

namespace solnerex.core.session
{
	/// <summary>
	/// The one connection to the game server: JSON lines over TCP to Address. Each incoming line
	/// is read as its message class and handed, on the engine's frame, to the listeners of its type
	/// and of its base types.
	/// </summary>
	public class SessionProvider : DataProvider
	{
		/// <summary>
		/// Sent to listeners when the connection is up.
		/// </summary>
		public class Connected
		{
		}

		/// <summary>
		/// Sent to listeners when the connection is lost.
		/// </summary>
		public class Disconnected
		{
		}

		/// <summary>
		/// The server's "host:port"; this machine unless the environment's GAME_SERVER says otherwise.
		/// </summary>
		public static string Address = Environment.GetEnvironmentVariable("GAME_SERVER") ?? "127.0.0.1:7777";

		private readonly Dictionary<Type, List<Delegate>> listeners = new Dictionary<Type, List<Delegate>>();
		private readonly ConcurrentQueue<object> incoming = new ConcurrentQueue<object>();
		private readonly object writeLock = new object();
		private TcpClient client;
		private StreamWriter writer;

		/// <summary>
		/// The session's clock: the server stamps its timer messages with its UTC clock, read here
		/// from this machine's.
		/// </summary>
		public SessionProvider Session
		{
			get { return this; }
		}

		public WargTime ServerTimeNow()
		{
			return WargTime.Now;
		}

		public static SessionProvider Find()
		{
			return Finder.FindOrThrow<SessionProvider>();
		}

		/// <summary>
		/// Opens the connection; Connected or Disconnected follows on a later frame.
		/// </summary>
		public void Connect()
		{
			string[] parts = Address.Split(':');
			TcpClient connecting = new TcpClient();
			client = connecting;
			Task.Run(() => receive(connecting, parts[0], int.Parse(parts[1])));
		}

		private async Task receive(TcpClient connecting, string host, int port)
		{
			try
			{
				await connecting.ConnectAsync(host, port);
				NetworkStream stream = connecting.GetStream();
				lock (writeLock)
					writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
				incoming.Enqueue(new Connected());
				StreamReader reader = new StreamReader(stream);
				string line;
				while ((line = await reader.ReadLineAsync()) != null)
					incoming.Enqueue(line);
			}
			catch (Exception e)
			{
				// A connection closed by OnDestroy ends here too, and is no failure.
				if (client == connecting)
					Debug.LogWarning("Session: " + e.Message);
			}
			lock (writeLock)
				writer = null;
			incoming.Enqueue(new Disconnected());
		}

		private void Update()
		{
			object next;
			while (incoming.TryDequeue(out next))
			{
				// Version counts the connects and disconnects.
				if (next is Connected || next is Disconnected)
				{
					Initialized = next is Connected;
					++Version;
				}
				object message = next is string ? read((string)next) : next;
				if (message != null)
					dispatch(message);
			}
		}

		private static object read(string line)
		{
			try
			{
				object message = JsonMessageCodec.Read(line);
				if (message == null)
					Debug.LogWarning("Session: no message class for " + line);
				return message;
			}
			catch (Exception e)
			{
				Debug.LogError("Session: could not read " + line + ": " + e.Message);
				return null;
			}
		}

		private void dispatch(object message)
		{
			for (Type type = message.GetType(); type != null; type = type.BaseType)
			{
				List<Delegate> handlers;
				if (!listeners.TryGetValue(type, out handlers))
					continue;
				foreach (Delegate handler in handlers.ToArray())
				{
					if (handler is Action)
						((Action)handler)();
					else
						handler.DynamicInvoke(message);
				}
			}
		}

		public void AddListener<T>(Action<T> handler)
		{
			add(typeof(T), handler);
		}

		public void AddListener<T>(Action handler)
		{
			add(typeof(T), handler);
		}

		public void RemoveListener<T>(Action<T> handler)
		{
			remove(typeof(T), handler);
		}

		public void RemoveListener<T>(Action handler)
		{
			remove(typeof(T), handler);
		}

		/// <summary>
		/// A handler already listening for the type is kept once.
		/// </summary>
		private void add(Type type, Delegate handler)
		{
			List<Delegate> handlers;
			if (!listeners.TryGetValue(type, out handlers))
				listeners[type] = handlers = new List<Delegate>();
			if (!handlers.Contains(handler))
				handlers.Add(handler);
		}

		private void remove(Type type, Delegate handler)
		{
			List<Delegate> handlers;
			if (listeners.TryGetValue(type, out handlers))
				handlers.Remove(handler);
		}

		public void Write(object message)
		{
			send(JsonMessageCodec.Write(message));
		}

		public void WriteSimpleMessage(string name)
		{
			send(JsonMessageCodec.WriteSimple(name));
		}

		private void send(string line)
		{
			lock (writeLock)
			{
				if (writer == null)
					Debug.LogWarning("Session: not connected, dropped " + line);
				else
					writer.WriteLine(line);
			}
		}

		private void OnDestroy()
		{
			TcpClient closing = client;
			client = null;
			if (closing != null)
				closing.Close();
		}
	}
}
