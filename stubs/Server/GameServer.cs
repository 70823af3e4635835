// Stands in for the game server: listens on loopback, keeps its state in the JSON object of its
// data file and answers each request line. A request the class has an On<name> method for is
// handled there; any other is answered with the messages the data holds under its name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public partial class GameServer
{
	public readonly JObject Data;
	public readonly List<JObject> Received = new List<JObject>();
	private readonly List<StreamWriter> clients = new List<StreamWriter>();
	private TcpListener listener;

	public GameServer(JObject data)
	{
		Data = data;
	}

	/// <summary>
	/// Listens on 127.0.0.1 at the port (0 picks a free one) and returns the port.
	/// </summary>
	public int Start(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(accept);
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	public void Stop()
	{
		listener.Stop();
		lock (this)
			foreach (StreamWriter client in clients)
				client.BaseStream.Close();
	}

	public int ClientCount
	{
		get { lock (this) return clients.Count; }
	}

	/// <summary>
	/// Sends one line to every client.
	/// </summary>
	public void Push(string line)
	{
		lock (this)
			foreach (StreamWriter client in clients.ToArray())
				write(client, line);
	}

	private async Task accept()
	{
		try
		{
			while (true)
			{
				TcpClient tcp = await listener.AcceptTcpClientAsync();
				var writer = new StreamWriter(tcp.GetStream()) { AutoFlush = true, NewLine = "\n" };
				lock (this)
					clients.Add(writer);
				_ = Task.Run(() => serve(tcp, writer));
			}
		}
		catch (Exception)
		{
		}
	}

	private async Task serve(TcpClient tcp, StreamWriter client)
	{
		var reader = new StreamReader(tcp.GetStream());
		try
		{
			string line;
			while ((line = await reader.ReadLineAsync()) != null)
			{
				lock (this)
					handle(client, JObject.Parse(line));
			}
		}
		catch (Exception e)
		{
			Console.Error.WriteLine("server: " + e.Message);
		}
		lock (this)
			clients.Remove(client);
	}

	private void handle(StreamWriter client, JObject request)
	{
		Received.Add(request);
		string name = (string)request["name"];
		MethodInfo handler = GetType().GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance);
		if (handler != null)
			handler.Invoke(this, new object[] { client, request["value"] });
		else if (Data[name] != null)
			foreach (JToken reply in Data[name])
				write(client, reply.ToString(Formatting.None));
		else
			Console.Error.WriteLine("server: no answer for " + name);
	}

	/// <summary>
	/// Sends the message {"name": name, "value": value} to one client.
	/// </summary>
	private void send(StreamWriter client, string name, JToken value)
	{
		write(client, new JObject { { "name", name }, { "value", value } }.ToString(Formatting.None));
	}

	private static void write(StreamWriter client, string line)
	{
		try
		{
			client.WriteLine(line);
		}
		catch (Exception e)
		{
			Console.Error.WriteLine("server: " + e.Message);
		}
	}
}
