/*
 * Launches the example as separate dotnet processes, each one a fresh run of the game, and checks
 * the [iOS] lines it prints. Each launch talks to a small HTTP server on a free loopback port that
 * answers every request with the current answer string, so a test switches ads off by changing
 * answer before a launch. The switch is kept under Application.persistentDataPath between
 * launches. NewDevice wipes that store before each test and between phases, and StoredSwitch reads
 * it back inside the test process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>Launches the example as a player would, against an ad switch server on a loopback port.</summary>
public class IOSAdTests : IDisposable
{
    readonly HttpListener server = new HttpListener();
    /// <summary>
    /// Each test instance gets its own port, so its launches reach only its own server.
    /// </summary>
    readonly string url = "http://127.0.0.1:" + FreePort() + "/";
    string answer = "1";

    public IOSAdTests()
    {
        NewDevice();
        server.Prefixes.Add(url);
        server.Start();
        // answer is read at each request, so a change made between launches affects the next
        // launch only. Closing the listener in Dispose makes the pending wait fail, which ends
        // this loop.
        Task.Run(async () =>
        {
            while (true)
            {
                HttpListenerContext context = await server.GetContextAsync();
                context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(answer));
                context.Response.Close();
            }
        });
    }

    public void Dispose()
    {
        server.Close();
    }

    static int FreePort()
    {
        // Port 0 lets the system pick an unused port, which is released again so the server, or
        // nobody, can use it.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>The store lasts across launches: a new device has none.</summary>
    static void NewDevice()
    {
        if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
    }

    static int StoredSwitch()
    {
        // Reads the switch the launches left in the store, not one set by this process.
        Host.Clear();
        return PlayerAccountDB.IosState;
    }

    string Launch(string commands = "", string device = "iPhone", string serverUrl = null)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        // A null serverUrl means this test's own server; DEVICE_MODEL lets a test pose as an iPad.
        start.Environment["AD_SERVER_URL"] = serverUrl ?? url;
        start.Environment["DEVICE_MODEL"] = device;
        using (Process process = Process.Start(start))
        {
            process.StandardInput.Write(commands);
            // Closing standard input gives the program its end of input, so it stops after the
            // given commands.
            process.StandardInput.Close();
            // All output is read before waiting for exit, so a full output pipe cannot stall the
            // child.
            string printed = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return printed;
        }
    }

    static string[] Native(string printed)
    {
        return printed.Split('\n').Where(line => line.StartsWith("[iOS]")).ToArray();
    }

    [Fact]
    public void AdsTurnedOnRegisterAtOnceAndTheSplashShowsOnceFromTheNextLaunch()
    {
        // The first launch registers without a splash. The second shows it once, and the third
        // does not show it again.
        Assert.Equal(new[] { "[iOS] ad SDK registered with app id testtest" }, Native(Launch()));
        Assert.Equal(1, StoredSwitch());
        Assert.Equal(new[] { "[iOS] ad SDK registered with app id testtest", "[iOS] splash ad shown" }, Native(Launch()));
        Assert.Equal(new[] { "[iOS] ad SDK registered with app id testtest" }, Native(Launch()));
    }

    [Fact]
    public void NoSplashOnAnIPad()
    {
        Launch();
        Assert.Equal(new[] { "[iOS] ad SDK registered with app id testtest" }, Native(Launch(device: "iPad7,5")));
    }

    [Fact]
    public void BannerShowsWhenAdsAreOnAndIsOnlyRemovedWhenOff()
    {
        Assert.Equal(new[] { "[iOS] ad SDK registered with app id testtest", "[iOS] banner ad removed", "[iOS] banner ad shown at position 2" }, Native(Launch("PlayIOSAD.PlayIOSAD_BannerAD 2")));
        NewDevice();
        answer = "0";
        // With ads off nothing registers, and the banner is removed twice with no banner shown.
        Assert.Equal(new[] { "[iOS] banner ad removed", "[iOS] banner ad removed" }, Native(Launch("PlayIOSAD.PlayIOSAD_BannerAD 2")));
    }

    [Fact]
    public void InterstitialShowsOnlyWhenAdsAreOn()
    {
        Assert.Equal(new[] { "[iOS] ad SDK registered with app id testtest", "[iOS] interstitial ad shown" }, Native(Launch("PlayIOSAD.PlayIOSAD_InsertPageAD")));
        NewDevice();
        answer = "0";
        Assert.Empty(Native(Launch("PlayIOSAD.PlayIOSAD_InsertPageAD")));
    }

    [Fact]
    public void RemoveBannerRemovesIt()
    {
        Assert.Equal(new[] { "[iOS] ad SDK registered with app id testtest", "[iOS] banner ad removed" }, Native(Launch("PlayIOSAD.RemoveBannerAd 1")));
    }

    [Fact]
    public void AnswerThatIsNoNumberSwitchesAdsOffFromTheNextLaunch()
    {
        Launch();
        answer = "on";
        Launch();
        // An answer that is not a number is stored as 0, and the next launch prints no native
        // line.
        Assert.Equal(0, StoredSwitch());
        Assert.Empty(Native(Launch()));
    }

    [Fact]
    public void WithoutAServerTheErrorIsLoggedAndTheSwitchKept()
    {
        Launch();
        // A fresh port with no listener gives "Connection refused" in the printed log, and the
        // switch stored by the first launch stays 1.
        Assert.Contains("Connection refused", Launch(serverUrl: "http://127.0.0.1:" + FreePort() + "/"));
        Assert.Equal(1, StoredSwitch());
    }
}
