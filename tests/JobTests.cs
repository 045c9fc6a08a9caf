using UnityEngine;
using Xunit;

/// <summary>One test a job of shared/jobs.md.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void J1_StartUpLoadsCoinsAndSoundSignsInAndOpensTheMenu()
    {
        PlayerPrefs.SetInt("Coins", 40);
        PlayerPrefs.SetInt("Sound", 0);
        Begin();
        Assert.Equal(40, GameManager.totalPoints);
        Assert.False(GameManager.sound);
        Assert.False(AudioController.Instance.audio.enabled);
        Assert.True(ui.MenuPanel.activeSelf);
        Assert.False(ui.DailyRewardPanel.activeSelf);
        Assert.Equal("40", ui.scoreMain.text);
        Assert.True(ui.signoutGO.activeSelf);
        Assert.False(ui.signInGO.activeSelf);
        Assert.Equal(Social.localUser.userName, PlayerPrefs.GetString("name"));
        Assert.Equal(Social.localUser.userName, GameManager.UserName);
        Assert.Equal(Social.localUser.id, GameManager.UserID);
        Assert.NotNull(GameManager.UserImage);
    }

    [Fact]
    public void J10_SignOutAndInAgainFromTheSettings()
    {
        Begin();
        ui.ShowSettings();
        Assert.True(ui.signoutGO.activeSelf);
        ui.OnLogOut();
        ui.ShowSettings();
        Assert.True(ui.signInGO.activeSelf);
        Assert.False(ui.signoutGO.activeSelf);
        ui.OnAddScoreToLeaderBorad(5, "board");
        Assert.DoesNotContain("Update Score", Output.ToString());
        ui.Login();
        Assert.True(ui.signoutGO.activeSelf);
        Assert.False(ui.signInGO.activeSelf);
    }

    [Fact]
    public void J15_PlayGamesLeaderboardsAndTheChallengeAchievement()
    {
        Begin();
        ui.OnAddScoreToLeaderBorad(120, "LEADERBOARD_ID_PLACEHOLDER");
        ui.ShowLeaderboards();
        Printed("LEADERBOARD_ID_PLACEHOLDER 120");
        ui.ChallengeFinish();
        Assert.True(ui.ChallengeCompletePanel.activeSelf);
        Assert.Equal(GAMESTATE.OVER, GameManager.gameState);
        ui.ShowAchievements();
        Printed("ACHIEVEMENT_ID_PLACEHOLDER 100%");
        ui.ShowLeaderboard();
        Assert.True(ui.FbLeaderboardPanel.activeSelf);
        ui.ClosePopUp(ui.FbLeaderboardPanel);
        Assert.False(ui.FbLeaderboardPanel.activeSelf);
    }

    [Fact]
    public void J13_AFinishedRewardAdGives25CoinsThatLast()
    {
        Begin();
        ui.WatchAd();
        Assert.True(ui.GetRewardPanel.activeSelf);
        Assert.Equal("25", ui.scoreMain.text);
        Assert.Equal("25", ui.shopCoinsText.text);
        Printed("Analytics: WatchFreeAd");
        Begin();
        Assert.Equal(25, GameManager.totalPoints);
    }
}
