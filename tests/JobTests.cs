/*
 * Drives the game's UI controller through whole player tasks and checks which panels are open,
 * what is saved in PlayerPrefs and what the game prints. Each test calls Begin from SceneTest. The
 * SceneTest constructor clears the prefs, and Begin loads the scene and runs its first frame.
 * Host.Run advances time so that delayed calls and coroutines can finish. Some tests call Begin
 * twice, which reloads the scene on the same prefs and checks that a value survives a restart.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of shared/jobs.md.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void StartUpLoadsCoinsAndSoundSignsInAndOpensTheMenu()
    {
        // These prefs are set before Begin so that start-up reads them. Sound 0 is expected to
        // turn off both GameManager.sound and the audio source.
        PlayerPrefs.SetInt("Coins", 40);
        PlayerPrefs.SetInt("Sound", 0);
        // With the default argument, the reward time is set one hour ahead, so the daily reward is
        // not due and the menu opens instead.
        Begin();
        Assert.Equal(40, GameManager.totalPoints);
        Assert.False(GameManager.sound);
        Assert.False(AudioController.Instance.audio.enabled);
        Assert.True(ui.MenuPanel.activeSelf);
        Assert.False(ui.DailyRewardPanel.activeSelf);
        Assert.Equal("40", ui.scoreMain.text);
        Assert.True(ui.signoutGO.activeSelf);
        Assert.False(ui.signInGO.activeSelf);
        // Sign-in succeeds here because SceneTest resets RefuseSignIn to false. The user's name is
        // expected both in GameManager and under the "name" pref.
        Assert.Equal(Social.localUser.userName, PlayerPrefs.GetString("name"));
        Assert.Equal(Social.localUser.userName, GameManager.UserName);
        Assert.Equal(Social.localUser.id, GameManager.UserID);
        Assert.NotNull(GameManager.UserImage);
    }

    [Fact]
    public void SignOutAndInAgainFromTheSettings()
    {
        Begin();
        ui.ShowSettings();
        Assert.True(ui.signoutGO.activeSelf);
        ui.OnLogOut();
        // Settings are shown again after logging out, because the test checks the sign-in and
        // sign-out buttons as ShowSettings sets them.
        ui.ShowSettings();
        Assert.True(ui.signInGO.activeSelf);
        Assert.False(ui.signoutGO.activeSelf);
        // While signed out, posting a score must not reach the leaderboard, so no "Update Score"
        // line may be printed.
        ui.OnAddScoreToLeaderBorad(5, "board");
        Assert.DoesNotContain("Update Score", Output.ToString());
        ui.Login();
        Assert.True(ui.signoutGO.activeSelf);
        Assert.False(ui.signInGO.activeSelf);
    }

    [Fact]
    public void PlayGamesLeaderboardsAndTheChallengeAchievement()
    {
        Begin();
        ui.OnAddScoreToLeaderBorad(120, "LEADERBOARD_ID_PLACEHOLDER");
        ui.ShowLeaderboards();
        Printed("LEADERBOARD_ID_PLACEHOLDER 120");
        // The achievement is expected at 100% here because a score was posted first. RuleTests
        // shows that a challenge with no score unlocks nothing.
        ui.ChallengeFinish();
        Assert.True(ui.ChallengeCompletePanel.activeSelf);
        Assert.Equal(GAMESTATE.OVER, GameManager.gameState);
        ui.ShowAchievements();
        Printed("ACHIEVEMENT_ID_PLACEHOLDER 100%");
        // ShowLeaderboard, singular, opens the in-game leaderboard panel, unlike ShowLeaderboards
        // above.
        ui.ShowLeaderboard();
        Assert.True(ui.FbLeaderboardPanel.activeSelf);
        ui.ClosePopUp(ui.FbLeaderboardPanel);
        Assert.False(ui.FbLeaderboardPanel.activeSelf);
    }

    [Fact]
    public void AFinishedRewardAdGives25CoinsThatLast()
    {
        Begin();
        ui.WatchAd();
        Assert.True(ui.GetRewardPanel.activeSelf);
        Assert.Equal("25", ui.scoreMain.text);
        Assert.Equal("25", ui.shopCoinsText.text);
        Printed("Analytics: WatchFreeAd");
        // The constructor does not run again, so the prefs are kept and this second Begin proves
        // the 25 coins were saved.
        Begin();
        Assert.Equal(25, GameManager.totalPoints);
    }

    [Fact]
    public void TheDailyRewardGoesOnWithTheStreak()
    {
        // With Days at 3 and the reward taken an hour ago, the streak moves on to 4. In the jars,
        // days 1 to 3 show open chests and day 4 is the only jar that can be pressed and is lit.
        PlayerPrefs.SetInt("Days", 3);
        Begin(1);
        Assert.True(ui.DailyRewardPanel.activeSelf);
        Assert.False(ui.MenuPanel.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("Days"));
        // One batch holds nine jars, the first nine children of JarPanel. With batch 0 the labels
        // run from "Day 1" to "Day 9".
        for (int i = 0; i < 9; i++)
        {
            Transform jar = ui.JarPanel.GetChild(i);
            Assert.Equal("Day " + (i + 1), jar.Find("NumberText").GetComponent<TextMeshProUGUI>().text);
            Assert.Same(i < 3 ? ui.ChestOpen : ui.ChestClosed, jar.Find("Chest").GetComponent<Image>().sprite);
            Assert.Equal(i == 3, jar.GetComponent<Button>().interactable);
            Assert.Equal(i == 3, jar.Find("Light").gameObject.activeSelf);
        }
        // The second jar offers 15 coins. The next test shows that the first jar offers 10.
        Assert.Equal("15", ui.JarPanel.GetChild(1).Find("Reward").GetComponent<Text>().text);
    }

    [Fact]
    public void TheOpenedChestsCoinsFlyInOneByOneThenTheMenuComesBack()
    {
        // With no Days pref, day 1 is offered. At 3.5 seconds the coins are still flying in: the
        // "+10" text shows and the menu is still hidden. By 7.5 seconds the 10 coins are saved and
        // the menu is back.
        Begin(1);
        ui.OpenCollect();
        Host.Run(3.5f);
        Assert.True(ui.ComeBackText.activeSelf);
        Assert.Equal("+10", ui.AddCoinsText.text);
        Assert.False(ui.MenuPanel.activeSelf);
        Host.Run(4);
        Assert.Equal(10, GameManager.totalPoints);
        Assert.Equal(10, PlayerPrefs.GetInt("Coins"));
        Assert.True(ui.MenuPanel.activeSelf);
    }

    [Fact]
    public void EscapeFromTheGameReturnsToTheMenuAndCancelsPendingCalls()
    {
        Begin();
        GameManager.instance.StartLevel();
        // Both calls are queued for one second later, and Escape comes at once. After two seconds
        // neither the game nor the splash panel may be open, so Escape has to cancel pending
        // Invoke calls.
        GameManager.instance.Invoke("StartLevel", 1);
        ui.Invoke("GameSplash", 1);
        Escape();
        Host.Run(2);
        Assert.True(ui.MenuPanel.activeSelf);
        Assert.False(ui.GamePanel.activeSelf);
        Assert.False(ui.SplashPanel.activeSelf);
    }

    [Fact]
    public void ThePlanetBrowserShowsOpenAndLockedPlanets()
    {
        Begin();
        // With HigestIndex unset, the browser starts at planet 1 of 22.
        ui.ShowLevels();
        Assert.True(ui.LevelsPanel.activeSelf);
        Assert.Equal("1/22", ui.StageNoInfo.text);
        Assert.Equal("Mercury", ui.PlanetName.text);
        Assert.Same(ui.PlanetsImg[0], ui.PlanetImg.sprite);
        Assert.True(ui.PlanetImg.GetComponent<Button>().interactable);
        ui.NextPlanet();
        Assert.Equal("2/22", ui.StageNoInfo.text);
        Assert.Equal("Venus", ui.PlanetName.text);
        Assert.Equal("Locked", ui.PlanetDescription.text);
        // A locked planet shows PlanetsImg[22] rather than its own sprite, tinted gray, and its
        // button cannot be pressed.
        Assert.Same(ui.PlanetsImg[22], ui.PlanetImg.sprite);
        Assert.Equal(Color.gray, ui.PlanetImg.color);
        Assert.False(ui.PlanetImg.GetComponent<Button>().interactable);
        // Each planet has ten levels. For example, with HigestIndex at 15, RuleTests expects
        // "10/10" for the first planet and "5/10" for the second.
        Assert.Equal("0/10", ui.UnlockedInStageInfo.text);
    }

    [Fact]
    public void GoToLevelStartsThePlanetsFirstLevel()
    {
        // HigestIndex 10 opens the second planet, and GoToLevel is expected to start at level
        // index 10, that planet's first level, loading a banner as it does.
        PlayerPrefs.SetInt("HigestIndex", 10);
        Begin();
        ui.ShowLevels();
        ui.NextPlanet();
        ui.GoToLevel();
        Assert.Equal(10, GameManager.instance.LevelIndex);
        Assert.Equal(GAMESTATE.START, GameManager.gameState);
        Assert.True(ui.GamePanel.activeSelf);
        Assert.False(ui.LevelsPanel.activeSelf);
        Printed("Admob LoadingBanner");
    }

    [Fact]
    public void EachScreenAndPopupShowsItsPanel()
    {
        Begin();
        // previous holds the screen shown just before, so each step checks that the new screen
        // replaced it.
        GameObject previous = ui.MenuPanel;
        foreach (var (show, screen) in new (Action, GameObject)[]
        {
            (ui.GameSplash, ui.SplashPanel), (ui.GameLogin, ui.LoginPanel), (ui.LevelComplete, ui.LevelCompletePanel),
            (ui.LevelFailed, ui.LevelFailedPanel), (ui.ShowCredits, ui.CreditsPanel), (ui.ContactUs, ui.ContactUsPanel),
            (ui.MultiFinish, ui.MultiPlayerFinish), (ui.GameMenu, ui.MenuPanel),
        })
        {
            show();
            Assert.True(screen.activeSelf);
            Assert.False(previous.activeSelf);
            previous = screen;
        }
        // After GameOver the popups open on top of one another without closing each other, so only
        // the newly opened one is checked.
        ui.GameOver();
        Assert.False(ui.MenuPanel.activeSelf);
        Assert.Equal(GAMESTATE.OVER, GameManager.gameState);
        foreach (var (show, popup) in new (Action, GameObject)[]
        {
            (ui.SelectLevel, ui.LevelTypeSelectPanel), (ui.OpenShop, ui.shopPanel), (ui.RewardPopUp, ui.WatchAdsPanel),
            (ui.GetReward, ui.GetRewardPanel), (ui.LoginPopUp, ui.EnterLoginPanel), (ui.QuitPopUp, ui.QuitPanel),
            (ui.OpenAdBar, ui.AdBar),
        })
        {
            show();
            Assert.True(popup.activeSelf);
        }
        // Fresh prefs hold no coins, so the shop shows "0".
        Assert.Equal("0", ui.shopCoinsText.text);
        ui.ClosePopUp(ui.QuitPanel);
        ui.CloseAdBar();
        Assert.False(ui.QuitPanel.activeSelf || ui.AdBar.activeSelf);
        ui.OpenAdBar();
        // Each ad result opens its own panel and closes the ad bar. Both panels must be gone after
        // 4.1 seconds, so they close themselves on a timer.
        ui.OnFinishedAd();
        ui.OnAdFailed();
        Assert.True(ui.EnjoyRewardPanel.activeSelf && ui.AdFailedPanel.activeSelf);
        Assert.False(ui.AdBar.activeSelf);
        Host.Run(4.1f);
        Assert.False(ui.EnjoyRewardPanel.activeSelf || ui.AdFailedPanel.activeSelf);
    }

    [Fact]
    public void ModesOpenAfterTheRapidFirePopupWithTheHighScores()
    {
        Begin();
        // Without the rapidFire pref, ShowModes shows the popup with its noCoin child hidden, and
        // the modes panel stays shut.
        ui.ShowModes();
        Assert.True(ui.PopupPanel.activeSelf);
        Assert.False(ui.PopupPanel.transform.Find("noCoin").gameObject.activeSelf);
        Assert.False(ui.ModesPanel.activeSelf);
        PlayerPrefs.SetInt("rapidFire", 1);
        PlayerPrefs.SetInt("maxKO", 12);
        PlayerPrefs.SetInt("maxKO3", 7);
        PlayerPrefs.SetInt("maxKOMulti", 30);
        ui.ShowModes();
        Assert.True(ui.ModesPanel.activeSelf);
        Assert.False(ui.PopupPanel.activeSelf);
        // Of the eight high-score texts, only slots 0, 3 and 7 come from maxKO, maxKO3 and
        // maxKOMulti. The others stay empty.
        Assert.Equal(new[] { "12", "", "", "7", "", "", "", "30" }, Array.ConvertAll(ui.HighScores, t => t.text));
    }

    [Fact]
    public void TheLobbyConnectsAndTheMenuLeavesTheRoom()
    {
        Begin();
        ui.Lobby();
        Assert.True(ui.LobbyPanel.activeSelf);
        Assert.False(ui.MenuPanel.activeSelf);
        Assert.Equal(ConnectionState.Connected, PhotonNetwork.connectionState);
        // A room is set by hand so that the test can see GameMenu leave it.
        PhotonNetwork.room = new Room();
        ui.GameMenu();
        Assert.Null(PhotonNetwork.room);
    }

    [Fact]
    public void SoundOffSilencesTheClickAndLastsToTheNextStart()
    {
        Begin();
        ui.ButtonClickSound();
        Printed("Sound: Clip0");
        // Passing the slash object switches sound off. The slash shows and the camera's
        // AudioListener is disabled.
        ui.SetSound(ui.NoSoundButtonSlash);
        Assert.True(ui.NoSoundButtonSlash.activeSelf);
        Assert.False(Camera.main.GetComponent<AudioListener>().enabled);
        Assert.False(GameManager.sound);
        // The captured output is cleared so that only the click after muting is checked.
        Output.GetStringBuilder().Clear();
        ui.ButtonClickSound();
        Assert.DoesNotContain("Sound:", Output.ToString());
        Begin();
        Assert.False(AudioController.Instance.audio.enabled);
        Assert.True(ui.NoSoundButtonSlash.activeSelf);
    }

    [Fact]
    public void TheBannerShowsDuringPlayAndTheMenuDestroysIt()
    {
        Begin();
        // The banner appears only after a frame has run, not inside Gamestart itself.
        ui.Gamestart();
        Host.Run(0);
        Printed("Banner: shown");
        ui.GameMenu();
        Printed("Banner: destroyed");
        ui.Gamestart();
        Host.Run(0);
        // The menu destroyed the first banner, so the second game start shows a new one, making
        // two in all.
        Assert.Equal(2, TimesPrinted("Banner: shown"));
    }

    [Fact]
    public void NoAdsIsSavedAndRemovesTheButtonAndBanner()
    {
        Begin();
        ui.Gamestart();
        // The purchase callback is made during play so that the banner it must destroy exists.
        ui.NoAdsCallBack();
        Assert.Equal(1, PlayerPrefs.GetInt("NoAds"));
        Assert.False(ui.NoAdsButton.activeSelf);
        Printed("Banner: destroyed");
    }

    [Fact]
    public void LinksOpenTheirAddressesAndQuitQuits()
    {
        bool quit = false;
        Action quitting = () => quit = true;
        Begin();
        ui.OpenFaceBook();
        ui.OpenTwitter();
        ui.SendEmail();
        // The handler is attached only around QuitGame and removed straight after, because
        // Application events are static and would outlive the test.
        Application.quitting += quitting;
        ui.QuitGame();
        Application.quitting -= quitting;
        Printed("Open URL: https://www.facebook.com/examplestudio");
        Printed("Open URL: https://twitter.com/examplestudio");
        Printed("Open URL: mailto:support@studio.example?subject=Support%20Word%20Hunt&body=");
        Assert.True(quit);
    }
}
