/*
 * Checks the rules and edge cases beneath the player tasks: rewards that must not be paid, streak
 * resets, escape order, planet wrapping and unlocking, refused sign-in, empty leaderboards and
 * banner retries. The setup is the same as in JobTests. The static switches RefuseSignIn and
 * NoFill are reset by SceneTest's constructor, so setting one here affects only that test.
 */
using GoogleMobileAds.Api;
using GooglePlayGames;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void ARewardAdGivesNothingSkippedFailedOrInARoom()
    {
        Begin();
        // Skipped and failed ad results, and a WatchAd while a Photon room is set, must all leave
        // the total at 0 and the reward panel shut.
        ui.RewardAdditionalCoins(ShowResult.Skipped);
        ui.RewardAdditionalCoins(ShowResult.Failed);
        PhotonNetwork.room = new Room();
        ui.WatchAd();
        Assert.Equal(0, GameManager.totalPoints);
        Assert.False(ui.GetRewardPanel.activeSelf);
    }

    /// <summary>
    /// For example, Days 3 in batch 1, taken 25 hours ago, goes back to day 1 of batch 0. Days 9 in
    /// batch 0, taken an hour ago, starts batch 1, so the first jar reads "Day 10" (1 + 1 × 9).
    /// </summary>
    [Theory]
    [InlineData(3, 1, 25, 0)] // a missed day starts again at day 1
    [InlineData(9, 0, 1, 1)] // after day 9 the next batch begins
    public void TheRewardStreakStartsAgain(int days, int batch, double hoursAgo, int newBatch)
    {
        PlayerPrefs.SetInt("Days", days);
        PlayerPrefs.SetInt("RewardBatch", batch);
        Begin(hoursAgo);
        Assert.Equal(1, PlayerPrefs.GetInt("Days"));
        Assert.Equal(newBatch, PlayerPrefs.GetInt("RewardBatch"));
        Assert.Equal("Day " + (1 + newBatch * 9), ui.JarPanel.GetChild(0).Find("NumberText").GetComponent<TextMeshProUGUI>().text);
    }

    [Fact]
    public void CollectCoinsFliesTheWholeRewardAtOnce()
    {
        Begin(1);
        // Unlike OpenCollect, CollectCoins on the first jar is expected to credit all 10 coins
        // within two seconds.
        ui.CollectCoins(ui.JarPanel.GetChild(0).gameObject);
        Host.Run(2);
        Assert.Equal(10, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("10", ui.scoreMain.text);
        Assert.True(ui.MenuPanel.activeSelf);
    }

    [Fact]
    public void EscapeStepsBackFromEachPlace()
    {
        Begin();
        ui.SelectLevel();
        ui.OpenAdBar();
        ui.OpenShop();
        ui.QuitPopUp();
        // Escape closes the top layer first: level select and shop together, then the ad bar, then
        // the quit popup. With nothing open it brings up the quit popup.
        Escape();
        Assert.False(ui.LevelTypeSelectPanel.activeSelf || ui.shopPanel.activeSelf);
        Assert.True(ui.AdBar.activeSelf);
        Escape();
        Assert.False(ui.AdBar.activeSelf);
        Assert.True(ui.QuitPanel.activeSelf);
        Escape();
        Assert.False(ui.QuitPanel.activeSelf);
        Escape();
        Assert.True(ui.QuitPanel.activeSelf);
        ui.ContactUs();
        Escape();
        Assert.True(ui.SettingsPanel.activeSelf);
        // LevelCompletePanel is opened by hand to check that Escape after GameOver hides it on the
        // way back to the menu.
        GameManager.instance.LevelCompletePanel.SetActive(true);
        ui.GameOver();
        Escape();
        Assert.True(ui.MenuPanel.activeSelf);
        Assert.False(GameManager.instance.LevelCompletePanel.activeSelf);
    }

    [Fact]
    public void PlanetsWrapRoundBothWays()
    {
        Begin();
        ui.ShowLevels();
        // Going back from planet 1 wraps round to planet 22, and going forward from 22 returns to
        // 1.
        ui.PreviousPlanet();
        Assert.Equal("22/22", ui.StageNoInfo.text);
        Assert.Equal("Oberon", ui.PlanetName.text);
        ui.NextPlanet();
        Assert.Equal("1/22", ui.StageNoInfo.text);
    }

    [Fact]
    public void APlanetOpensOnceTheLevelsBeforeItAreDone()
    {
        PlayerPrefs.SetInt("HigestIndex", 15);
        Begin();
        ui.ShowLevels();
        Assert.Equal("10/10", ui.UnlockedInStageInfo.text);
        ui.NextPlanet();
        Assert.Equal("5/10", ui.UnlockedInStageInfo.text);
        Assert.Equal("The hottest planet, under thick clouds.", ui.PlanetDescription.text);
        Assert.Equal(Color.white, ui.PlanetImg.color);
    }

    [Fact]
    public void ARefusedSignInShowsTheSignInButton()
    {
        // With sign-in refused, no name may be saved and the sign-in button stays shown, including
        // after settings are opened.
        PlayGamesPlatform.RefuseSignIn = true;
        Begin();
        Assert.True(ui.signInGO.activeSelf);
        Assert.False(ui.signoutGO.activeSelf);
        Assert.False(PlayerPrefs.HasKey("name"));
        ui.ShowSettings();
        Assert.True(ui.signInGO.activeSelf);
    }

    [Fact]
    public void AChallengeWithNoScoreOnItsLeaderboardUnlocksNothing()
    {
        Begin();
        // No score was posted, so the rank is 0. The "rank == 0" line is printed and no
        // achievement appears.
        ui.ChallengeFinish();
        ui.ShowAchievements();
        Printed("rank == 0");
        Assert.DoesNotContain("ACHIEVEMENT_ID_PLACEHOLDER", Output.ToString());
    }

    [Fact]
    public void AFailedBannerIsRetriedEvery5SecondsWhilePlaying()
    {
        // With NoFill, every banner load fails. Over 10.1 seconds of play, loads are expected at
        // 0, 5 and 10 seconds, making three. After the menu, only one more load may follow.
        BannerView.NoFill = true;
        Begin();
        ui.Gamestart();
        Host.Run(10.1f);
        Assert.Equal(3, TimesPrinted("Admob LoadingBanner"));
        ui.GameMenu();
        Host.Run(10);
        Assert.Equal(4, TimesPrinted("Admob LoadingBanner"));
    }
}
