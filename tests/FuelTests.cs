using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>
/// A fresh launch whose connection check ("morefuel" fetches a picture through WWW) is offline, or
/// online after Online(): a local server answering every request with a few bytes.
/// </summary>
public abstract class LocalTest : GameTest
{
	TcpListener server;

	public override void Dispose()
	{
		server?.Stop();
		base.Dispose();
	}

	/// <summary>
	/// A proxy on 127.0.0.1 that answers any request with 200 and three bytes. (An HttpListener
	/// bound to 127.0.0.1 answers a proxied request for another host with 404.)
	/// </summary>
	protected void Online()
	{
		server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		var s = server;
		Task.Run(async () =>
		{
			while (true)
			{
				TcpClient c;
				try { c = await s.AcceptTcpClientAsync(); } catch { return; }
				_ = Task.Run(async () =>
				{
					using (c)
					{
						var stream = c.GetStream();
						var buf = new byte[4096];
						string request = "";
						int n;
						while (!request.Contains("\r\n\r\n") && (n = await stream.ReadAsync(buf)) > 0) request += Encoding.ASCII.GetString(buf, 0, n);
						await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 3\r\nConnection: close\r\n\r\nabc"));
					}
				});
			}
		});
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)s.LocalEndpoint).Port);
	}

	/// <summary>The game launches at the garage, which writes the save files and sets the build flags.</summary>
	protected static void Launch() => Start(0);

	/// <summary>Replaces one line of a save file.</summary>
	protected void Edit(string file, int line, string text)
	{
		var lines = SaveFile(file);
		lines[line] = text;
		File.WriteAllLines(Path.Combine(Saves, file), lines);
	}

	/// <summary>Plays frames (in real time, for the connection check) until done, at most 5 s.</summary>
	protected static void FramesUntil(Func<bool> done)
	{
		for (var clock = Stopwatch.StartNew(); !done() && clock.ElapsedMilliseconds < 5000; Thread.Sleep(5)) Host.Frame();
		Assert.True(done(), "timed out");
	}

	protected static void LaunchDate(TimeSpan ago) => PlayerPrefs.SetString("LaunchDate", (DateTime.Now - ago).ToString());
}

public class FuelTests : LocalTest
{
	const string Fuel = "ButtonVideoAdMobFuelTexture", Money = "ButtonVideoAdMobMoneyTexture";

	[Fact]
	public void MoreFuel_OnlineGivesFuelUpToTenAndCreditsTwice_WithACooldownBetween()
	{
		Launch();
		Edit("fuel01.txt", 0, "9");
		Online();
		Start("morefuel");
		FramesUntil(() => Shown(Fuel));
		Assert.True(Shown("WifiONTexture"));
		Assert.True(Shown(Money));

		Click(Fuel);
		Assert.Equal("10", SaveFile("fuel01.txt")[0]);
		Assert.True(Shown("saving ..."));
		Assert.False(Shown(Money));
		LayoutFrames(600);   // a Layout event each frame does not shorten the cooldown
		Assert.False(Shown(Money));
		Run("frames 30");
		Assert.False(Shown(Fuel));
		Assert.False(Shown("saving ..."));

		Click(Money);
		Assert.Equal("2000", SaveFile("data01.txt")[1]);
		Run("frames 630");
		Click(Money);
		Assert.Equal("3000", SaveFile("data01.txt")[1]);
		Run("frames 630");
		Assert.False(Shown(Money));
		Assert.True(Shown("Cr: 3000"));

		Click("ButtonBackTexture");
		Assert.Equal(0, Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MoreFuel_OfflineShowsTheNoWifiButtonAndNoRewards()
	{
		Launch();
		Edit("fuel01.txt", 0, "5");
		Start("morefuel");
		var clock = Stopwatch.StartNew();
		FramesUntil(() => clock.ElapsedMilliseconds > 500);
		Assert.True(Shown("ButtonNoWifiTexture"));
		Assert.True(Shown("WifiOFFTexture"));
		Assert.False(Shown(Fuel));
		Assert.False(Shown(Money));
		Assert.Equal("5", SaveFile("fuel01.txt")[0]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void FuelRefill_OneUnitPerFullTenMinutes_ThenTheCountdownToTheNext()
	{
		Launch();
		Edit("fuel01.txt", 0, "3");
		LaunchDate(TimeSpan.FromMinutes(25));
		Start("morefuel");
		Assert.Equal("5", SaveFile("fuel01.txt")[0]);
		Assert.True(Shown("Fuel: 5"));
		Assert.True(Shown("Fuel05Texture"));

		// 3 min 20 s after the last unit: 6 min and 39 (or 40) s to go.
		LaunchDate(TimeSpan.FromSeconds(200));
		Start("morefuel");
		Assert.Equal("5", SaveFile("fuel01.txt")[0]);
		Assert.Contains(Host.Drawn, c => c.Text is " 6m 39s" or " 6m 38s");
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(9, 25, 10, true)] // 2 units earned, the sum is capped at 10
	[InlineData(0, 200, 10, true)] // 20 units earned: fuel is set to 10
	[InlineData(4, 9, 4, false)] // not a full unit yet: nothing, the clock runs on
	[InlineData(10, 60, 10, true)] // full: the clock restarts, so time spent full earns nothing
	public void FuelRefill_InTheGarage_CapsAtTen(int fuel, int minutes, int expected, bool clockRestarts)
	{
		Launch();
		Edit("fuel01.txt", 0, fuel.ToString());
		LaunchDate(TimeSpan.FromMinutes(minutes));
		Launch();
		Assert.Equal(expected.ToString(), SaveFile("fuel01.txt")[0]);
		Assert.Equal(expected, JSelectMenu.PosoFuel);
		Run("frames 60"); // the clock is checked again about once a second
		var since = DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("LaunchDate"));
		Assert.Equal(clockRestarts, since < TimeSpan.FromMinutes(1));
		Assert.Empty(Host.Errors);
	}
}
