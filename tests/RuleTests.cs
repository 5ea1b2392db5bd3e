using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests : GameTest
{
    [Fact]
    public void BestScoreIsSavedAndPostedOnlyWhenBeaten()
    {
        // With a best of 5 saved, a score of 1 neither saves nor posts a best.
        PlayerPrefs.SetInt("BestScore", 5);
        Run("press StartGame");
        TouchSpinner();
        ThrowAndCatch();
        Assert.Equal("1", scene.m_textScore.text);
        Assert.Equal(5, Pref("BestScore"));
        Assert.DoesNotContain("best on board_endless", output.ToString());
    }

    [Fact]
    public void ACatchHighUpDoesNotGrabOnlyASwipeScoresAndADropCannotBeCaught()
    {
        Run("press StartGame");
        TouchSpinner();
        // A swipe to 700 pixels throws the spinner high; a touch 0.3 seconds later, while it
        // rises, scores 1 but leaves gravity on, so it is not held.
        Run("move 360 700", "up", "wait 0.3");
        TouchSpinner();
        Assert.Equal("1", scene.m_textScore.text);
        Assert.True(spinnerBody.useGravity);
        // A later touch as it falls holds it, with gravity off, and adds no point.
        Run("up", "wait 0.6");
        TouchSpinner();
        Assert.Equal("1", scene.m_textScore.text);
        Assert.False(spinnerBody.useGravity);
        // Let go and touched 0.1 seconds later, the spinner falls on with gravity, so it is not
        // caught.
        Run("up", "wait 0.1");
        TouchSpinner();
        Assert.True(spinnerBody.useGravity);
    }

    [Fact]
    public void TheTapBouncesAwayFromTheSideItLandsOn()
    {
        Run("press StartGame", "press ChangeMode", "press ChangeMode");
        // A touch 27 pixels right of the centre bounces the spinner left, a touch to the left
        // bounces it right, and a centred touch gives no sideways speed.
        TouchSpinner(27);
        Assert.True(spinnerBody.velocity.x < 0.0f);
        Run("up");
        TouchSpinner(-27);
        Assert.True(spinnerBody.velocity.x > 0.0f);
        Run("up");
        TouchSpinner();
        Assert.Equal(0.0f, spinnerBody.velocity.x);
    }

    [Fact]
    public void EveryThirdCatchWidensTheCamera()
    {
        Run("press StartGame");
        TouchSpinner();
        ThrowAndCatch();
        ThrowAndCatch();
        // Two catches leave the camera at 12; the third raises it to 13.
        Assert.Equal(12.0f, Camera.main.orthographicSize);
        ThrowAndCatch();
        Assert.Equal("3", scene.m_textScore.text);
        Assert.Equal(13.0f, Camera.main.orthographicSize);
    }

    [Fact]
    public void ButtonsOfTheStartScreenDoNothingElsewhere()
    {
        // On the main menu these buttons change no mode, open no shop and ask no board.
        Run("press ChangeMode", "press ShowShop", "press OpenLeaderboard");
        Assert.Equal(0, Pref("Mode"));
        Assert.False(scene.m_objectShop.activeSelf);
        Assert.DoesNotContain("[game services] board", output.ToString());
        Assert.Equal(GAME_STATE.MAIN_MENU, scene.m_eState);
    }

    [Fact]
    public void ALockedSkinWithTooFewThrowsStaysLockedAndEscapeClosesTheShop()
    {
        // Skin 5 with only 4 throws is not bought, takes no throws and is not equipped.
        Run("press StartGame", "press AddCoins 4", "press ShowShop", "press UseBird 5");
        Assert.Equal(0, Pref("birdbought5"));
        Assert.Equal(4, Pref("Hit"));
        Assert.Equal(0, Pref("currentBird"));
        Assert.True(scene.m_objectShop.activeSelf);
        // In the shop Escape closes it and does not quit the app.
        Run("key Escape");
        Assert.False(scene.m_objectShop.activeSelf);
        Assert.False(Engine.isQuitting);
    }

    [Fact]
    public void PaidPurchasesRemoveAdsAddThrowsAndRestore()
    {
        // isPaid makes the store stub answer paid and remember what was bought.
        Store.isPaid = true;
        Run("press BuyCoins");
        Assert.Equal(100, Pref("Hit"));
        // Restore finds nothing before removeads is bought, so Removeads stays 0.
        Run("press RestoreAds");
        Assert.Equal(0, Pref("Removeads"));
        Run("press RemoveAds");
        Assert.Equal(1, Pref("Removeads"));
        Assert.Contains("[ads] hiding BOTTOM_BANNER", output.ToString());
        // Clearing the flag by hand shows that RestoreAds sets it again from what the store owns.
        PlayerPrefs.SetInt("Removeads", 0);
        Run("press RestoreAds");
        Assert.Equal(1, Pref("Removeads"));
        output.GetStringBuilder().Clear();
        // After a restart the saved Removeads keeps the popup from showing an ad or a dialog.
        Restart();
        Run("press ShowAdPopup Free Throws");
        Assert.DoesNotContain("[ads] showing", output.ToString());
        Assert.DoesNotContain("[dialog]", output.ToString());
    }

    [Fact]
    public void FishballLevelRoundKeepsSpawningAndScoringDownToZeroIsASuccess()
    {
        // Eight seconds of level play spawn more fishballs while the first one stays active.
        Run("press StartGame", "press ChangeMode", "press Replay", "wait 1", "press Play", "wait 8");
        Assert.True(Object.FindObjectsOfType<Rigidbody2D>().Count(body => body.gameObject.name == "fishball" && body.gameObject.activeSelf) >= 2);
        // One point brings the level's count to zero, which ends the round as a success and
        // reports the level.
        Run("press Score");
        Assert.Equal(GAME_STATE.RESULTS, scene.m_eState);
        Assert.True(scene.m_objectSuccess.activeSelf);
        Assert.Contains("[analytics] level_complete mode1", output.ToString());
    }
}
