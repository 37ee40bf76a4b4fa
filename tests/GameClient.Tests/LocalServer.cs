using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>An HTTP server on 127.0.0.1 standing for the game's servers: the handler gets the path with its query
/// and the request body, and returns the reply body (null answers 404).</summary>
public sealed class LocalServer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	public readonly string Url;
	public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

	public LocalServer(Func<string, string, byte[]> handler)
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Url = "http://127.0.0.1:" + port + "/";
		listener.Prefixes.Add(Url);
		listener.Start();
		new Thread(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); } catch { return; }
				try
				{
					string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
					string path = ctx.Request.Url.PathAndQuery;
					Requests.Enqueue(path + " " + body);
					byte[] reply = handler(path, body);
					ctx.Response.StatusCode = reply == null ? 404 : 200;
					if (reply != null) ctx.Response.OutputStream.Write(reply, 0, reply.Length);
					ctx.Response.Close();
				}
				catch { try { ctx.Response.Abort(); } catch { } }
			}
		}) { IsBackground = true }.Start();
	}

	public static byte[] Text(string s) => Encoding.UTF8.GetBytes(s);

	public void Dispose() => listener.Close();
}

/// <summary>Runs the engine stand-in's frames for tests.</summary>
public static class Frames
{
	/// <summary>The repository's Data folder, as the host uses it.</summary>
	public static string RepoData
	{
		get
		{
			string dir = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "GameClient.csproj"))) dir = Path.GetDirectoryName(dir);
			return Path.Combine(dir, "Data");
		}
	}

	/// <summary>A clean scene with Application.dataPath at a new temporary folder.</summary>
	public static string NewScene()
	{
		EngineLoop.Reset();
		string data = Path.Combine(Path.GetTempPath(), "gc-" + Guid.NewGuid().ToString("N"), "Data");
		Directory.CreateDirectory(data);
		Application.dataPath = data;
		return data;
	}

	/// <summary>Writes the view (a .prefab text) to the scene's Resources and shows a copy of it, as GameMain.LoadView does.</summary>
	public static GameObject View(string name, string text)
	{
		string path = Path.Combine(Application.dataPath, "Resources", name + ".prefab");
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
		return UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name));
	}

	public static void Run(int count)
	{
		for (int i = 0; i < count; i++) EngineLoop.Frame();
	}

	/// <summary>Runs frames until the condition holds (giving worker threads time), false after maxFrames.</summary>
	public static bool Until(Func<bool> condition, int maxFrames = 600)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			if (condition()) return true;
			EngineLoop.Frame();
			Thread.Sleep(5);
		}
		return condition();
	}
}
