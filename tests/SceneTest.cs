using System;
using System.IO;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the scene as the example does, on cleared prefs, and reads what the game prints.</summary>
public abstract class SceneTest
{
    protected readonly StringWriter Output = new StringWriter();
    protected UIController ui;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        PlayGamesPlatform.RefuseSignIn = false;
        BannerView.NoFill = false;
        PhotonNetwork.connectionState = ConnectionState.Disconnected;
        PhotonNetwork.room = null;
        Console.SetOut(Output);
    }

    /// <summary>Loads the scene and runs its first frame; the daily reward was last taken that many hours ago
    /// (by default it is not due yet).</summary>
    protected void Begin(double rewardHoursAgo = -1)
    {
        PlayerPrefs.SetString("RewardTime", DateTime.Now.AddHours(-rewardHoursAgo).ToString());
        ui = Program.Load();
        Host.Run(0);
    }

    protected void Escape()
    {
        Host.Press(KeyCode.Escape);
        Host.Run(0);
    }

    protected void Printed(string text) => Assert.Contains(text, Output.ToString());

    protected int TimesPrinted(string text) => Output.ToString().Split(text).Length - 1;
}
