using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void ARewardAdGivesNothingSkippedFailedOrInARoom()
    {
        Begin();
        ui.RewardAdditionalCoins(ShowResult.Skipped);
        ui.RewardAdditionalCoins(ShowResult.Failed);
        PhotonNetwork.room = new Room();
        ui.WatchAd();
        Assert.Equal(0, GameManager.totalPoints);
        Assert.False(ui.GetRewardPanel.activeSelf);
    }
}
