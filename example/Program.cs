using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The example host: registers the scenes, loads the first one (scene 0, or the index or name
/// given as the first argument) and plays the commands read from stdin, one per line.
/// </summary>
public static class Program
{
	const string Usage = "commands: frames N | click NAME | tap X Y | hold NAME N | hold X Y N | key up|down|left|right N | drag DX DY N | screen";

	public static void Main(string[] args)
	{
		Host.Reset();
		Scenes.Register();
		if (args.Length == 0) Host.Load(0);
		else if (int.TryParse(args[0], out int index)) Host.Load(index);
		else Host.Load(args[0]);
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);
	static bool IsNum(string s) => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

	/// <summary>Plays one command line.</summary>
	public static void Run(string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		string cmd = a[0], rest = string.Join(" ", a.Skip(1));
		int n = a.Length > 1 && int.TryParse(a[^1], out int last) ? last : 0;
		switch (cmd)
		{
			case "frames" when a.Length == 2 && n >= 0:
				Host.Frames(n);
				break;
			case "click" when a.Length >= 2:
				if (Find(rest) is Host.Control c) Tap(c.Rect.center.x, c.Rect.center.y);
				break;
			case "tap" when a.Length == 3 && IsNum(a[1]) && IsNum(a[2]):
				Tap(F(a[1]), F(a[2]));
				break;
			case "hold" when a.Length == 4 && IsNum(a[1]) && IsNum(a[2]) && n > 0:
				Hold(F(a[1]), F(a[2]), n);
				break;
			case "hold" when a.Length >= 3 && n > 0:
				if (Find(string.Join(" ", a.Skip(1).SkipLast(1))) is Host.Control h) Hold(h.Rect.center.x, h.Rect.center.y, n);
				break;
			case "key" when a.Length == 3 && n > 0 && Array.IndexOf(new[] { "up", "down", "left", "right" }, a[1]) >= 0:
				string axis = a[1] == "up" || a[1] == "down" ? "Vertical" : "Horizontal";
				Host.Keys.Add(a[1]);
				Host.Axes[axis] = a[1] == "up" || a[1] == "right" ? 1 : -1;
				Host.Frames(n);
				Host.Keys.Remove(a[1]);
				Host.Axes[axis] = 0;
				break;
			case "drag" when a.Length == 4 && IsNum(a[1]) && IsNum(a[2]) && n > 0:
				var d = new Vector2(F(a[1]), F(a[2]));
				var p = new Vector2(Screen.width / 2f, Screen.height / 2f);
				for (int i = 0; i < n; i++, p += d)
				{
					Host.Touches.Clear();
					Host.Touches.Add(new UnityEngine.Touch { position = p + d, deltaPosition = d, phase = TouchPhase.Moved });
					Host.Frame();
				}
				Host.Touches.Clear();
				break;
			case "screen" when a.Length == 1:
				foreach (var ctl in Host.Drawn)
				{
					var r = ctl.Rect;
					Console.WriteLine(FormattableString.Invariant(
						$"{ctl.Kind} ({r.x:0.#}, {r.y:0.#}, {r.width:0.#}, {r.height:0.#}) \"{ctl.Text?.Replace("\n", "\\n")}\" [{ctl.Image}] {ctl.Color}"));
				}
				break;
			default:
				Console.WriteLine(Usage);
				break;
		}
	}

	/// <summary>The button drawn last frame whose text (line breaks as \n, as screen prints them) or image name is NAME (the last one drawn if several).</summary>
	static Host.Control Find(string name)
	{
		var c = Host.Drawn.LastOrDefault(x => (x.Kind == "Button" || x.Kind == "RepeatButton")
			&& (string.Equals(x.Text?.Trim(), name.Replace("\\n", "\n"), StringComparison.OrdinalIgnoreCase) || string.Equals(x.Image, name, StringComparison.OrdinalIgnoreCase)));
		if (c == null) Console.WriteLine($"no button \"{name}\" on screen");
		return c;
	}

	/// <summary>The click lands in the next frame; one more frame draws its outcome.</summary>
	static void Tap(float x, float y)
	{
		Host.Click(x, y);
		Host.Frames(2);
	}

	static void Hold(float x, float y, int frames)
	{
		Host.Hold(x, y);
		Host.Frames(frames);
		Host.Release();
	}
}
