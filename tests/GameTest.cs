using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game: the game's statics as they are at launch, an empty
/// save folder of its own, and the example host's scenes and prefabs registered. HttpClient's proxy is
/// a closed loopback port, so the "morefuel" connection check (WWW) never leaves the machine.
/// </summary>
public abstract class GameTest : IDisposable
{
	static Dictionary<FieldInfo, object> launch;
	protected readonly string Saves = Path.Combine(Path.GetTempPath(), "rally-tests", Guid.NewGuid().ToString("N"));
	protected readonly List<string> Log = new List<string>();
	readonly IWebProxy proxy = HttpClient.DefaultProxy;

	protected GameTest()
	{
		LaunchStatics();
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Saves);
		Host.Reset();
		Host.Output = Log.Add;
		Scenes.Register();
		var closed = new TcpListener(IPAddress.Loopback, 0);
		closed.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port);
		closed.Stop();
	}

	/// <summary>Puts the game's statics back as a new run of the game finds them.</summary>
	protected static void LaunchStatics()
	{
		launch ??= typeof(JSelectMenu).Assembly.GetTypes()
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsGenericTypeDefinition)
			.ToDictionary(f => f, f => f.GetValue(null));
		foreach (var (field, value) in launch)
			field.SetValue(null, value is UnityScript.Lang.Array ? new UnityScript.Lang.Array() : value is Array a ? a.Clone() : value);
	}

	public virtual void Dispose()
	{
		HttpClient.DefaultProxy = proxy;
		Host.Reset();
		Host.Output = Console.WriteLine;
		if (Directory.Exists(Saves)) Directory.Delete(Saves, true);
	}

	/// <summary>Loads a scene by build index or name, as the host's start does, and plays one frame.</summary>
	protected static void Start(object scene)
	{
		if (scene is int index) Host.Load(index); else Host.Load((string)scene);
		Host.Frame();
	}

	/// <summary>
	/// Plays frames with every OnGUI run once more a frame for a Layout event, as Unity runs it for
	/// Layout and Repaint (the host runs it for the Repaint alone).
	/// </summary>
	protected static void LayoutFrames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Host.Frame();
			Event.current = new Event { type = EventType.Layout };
			try
			{
				foreach (var mb in Host.LiveObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToList())
					mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.FirstOrDefault(m => m.Name == "OnGUI" && m.GetParameters().Length == 0)?.Invoke(mb, null);
			}
			finally { Event.current = new Event(); }
		}
	}

	/// <summary>Plays one command of the example host (frames, click, tap, hold, key, drag).</summary>
	protected static void Run(string command) => Program.Run(command);

	/// <summary>Clicks the button drawn last frame with this text or image name; it must be on screen.</summary>
	protected static void Click(string name)
	{
		Assert.True(Shown(name), "no button " + name + " on screen");
		Run("click " + name);
	}

	/// <summary>Whether a control with this text or image name was drawn last frame.</summary>
	protected static bool Shown(string name) =>
		Host.Drawn.Any(c => c.Text?.Trim() == name.Trim() || c.Image == name);

	protected string[] SaveFile(string name) => File.ReadAllLines(Path.Combine(Saves, name));
}
