using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, played as a user plays it from the example.
public class JobTests : GameTest
{
    [Fact]
    public void StartSavesDefaultsStartsServicesAndShowsTheMainMenu()
    {
        Assert.Contains("[ads] initialised", output.ToString());
        Assert.Contains("[ads] showing BOTTOM_BANNER", output.ToString());
        Assert.Contains("[game services] signed in", output.ToString());
        // Reading the file rather than calling Pref shows that the defaults were written to disk
        // during start-up, not only held in memory.
        Assert.Contains("birdbought0=1", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));
        Assert.Equal(GAME_STATE.MAIN_MENU, scene.m_eState);
        Assert.True(scene.m_objectMainMenu.activeSelf);
        // With no saved progress the need reads 0 of 3 and the rank is the first title.
        Assert.Equal("0/3 Score", scene.m_textScoresNeeded.text);
        Assert.Equal("ROOKIE", scene.m_textRankTitle.text);
    }

    [Fact]
    public void StartGameStartsEachModeAndChangeModeCyclesAndSavesIt()
    {
        // Changing mode only works on the start screen, so StartGame comes first.
        Run("press StartGame");
        Assert.Equal(GAME_STATE.START, scene.m_eState);
        Assert.Equal("ENDLESS MODE", scene.m_textModes.text);
        Run("press ChangeMode");
        Assert.Equal("LEVEL MODE", scene.m_textModes.text);
        // Mode is saved as its index, so the cycle ENDLESS 0, LEVEL 1, TAP 2 can be read back, and
        // a third press wraps to 0.
        Assert.Equal(1, Pref("Mode"));
        Run("press ChangeMode");
        Assert.Equal("TAP MODE", scene.m_textModes.text);
        Assert.Equal("\nTAP!", scene.m_textTutorial.text);
        Run("press ChangeMode");
        Assert.Equal("ENDLESS MODE", scene.m_textModes.text);
        Assert.Equal(0, Pref("Mode"));
    }

    [Fact]
    public void EndlessCatchScoresSavesAndPostsTheBestAndAMissStartsTheNextRound()
    {
        Run("press StartGame");
        // The first touch only grabs the spinner; a swipe, a release and a catch on the way down
        // make the first point.
        TouchSpinner();
        ThrowAndCatch();
        Assert.Equal("1", scene.m_textScore.text);
        Assert.Equal(1, Pref("BestScore"));
        // Hit counts throws the player owns, so one catch earns one.
        Assert.Equal(1, Pref("Hit"));
        Assert.Contains("[game services] best on board_endless: 1", output.ToString());
        // Letting go and waiting 1.5 seconds lets the spinner fall out of play, which ends the
        // round.
        Run("up", "wait 1.5");
        Assert.Equal(GAME_STATE.START, scene.m_eState);
        Assert.Equal("BEST", scene.m_textBestScore.text);
        // A new round puts the spinner back at its start height of -3.
        Assert.Equal(-3.0f, scene.m_objectMasterFidget.transform.position.y);
    }

    [Fact]
    public void LevelCountsCatchesDownAndRaisesTheLevelAtZero()
    {
        // In level mode the score counts down from the level's need, so level 2 starts at 2 and
        // one catch leaves "1".
        PlayerPrefs.SetInt("CurrentLevel", 2);
        Run("press StartGame", "press ChangeMode");
        TouchSpinner();
        ThrowAndCatch();
        Assert.Equal("1", scene.m_textScore.text);
        // The level is not raised until the count reaches zero.
        Assert.Equal(2, Pref("CurrentLevel"));
        ThrowAndCatch();
        Assert.True(scene.m_objectCelebrationParticle.activeSelf);
        // The celebration lasts under 3.5 seconds, after which level 3 starts with 3 catches to
        // go.
        Run("wait 3.5");
        Assert.Equal(3, Pref("CurrentLevel"));
        Assert.Equal("3", scene.m_textScore.text);
        Assert.Equal(GAME_STATE.START, scene.m_eState);
    }

    [Fact]
    public void TapBouncesTheSpinnerAndScoresFromTheSecondTap()
    {
        Run("press StartGame", "press ChangeMode", "press ChangeMode");
        TouchSpinner();
        // The first tap throws the spinner upward without a point.
        Assert.True(spinnerBody.velocity.y > 0.0f);
        Assert.Equal("0", scene.m_textScore.text);
        // After a 0.2 second fall the spinner is touched again, and this tap scores.
        Run("up", "wait 0.2");
        TouchSpinner();
        Assert.Equal("1", scene.m_textScore.text);
        // Tap mode keeps its own best score key and leaderboard, apart from endless.
        Assert.Equal(1, Pref("BestScoreTap"));
        Assert.Contains("best on board_tap: 1", output.ToString());
    }

    [Fact]
    public void ReachingTheNeedRaisesTheDivisionOfThatModeOnly()
    {
        Run("press StartGame", "press ChangeMode", "press ChangeMode");
        // Four taps give 3 points, as the first tap scores nothing, which meets the need of 3
        // shown at division 0.
        for (int i = 0; i < 4; i++)
        {
            TouchSpinner();
            Run("up", "wait 0.1");
        }
        // Three seconds with no tap let the spinner drop, which ends the round and applies the new
        // division.
        Run("wait 3");
        Assert.Equal(1, Pref("tap_division"));
        // Only the mode that was played moves up; endless stays at division 0.
        Assert.Equal(0, Pref("endless_division"));
        Assert.Equal("AMATEUR", scene.m_textRankTitle.text);
        // At division 1 the label shows the best of 3 against the next need of 10.
        Assert.Equal("3/10 Score", scene.m_textScoresNeeded.text);
        // The trophy colour is picked from m_listOfTrophyColor by the division index.
        Assert.Equal(scene.m_listOfTrophyColor[1], scene.m_imgTrophy.color);
    }

    [Fact]
    public void UnlockScreenPaysForTheNextSkinOfThePurchaseOrderAndPlayUsesIt()
    {
        // Restart is needed so the game reads the purchase count saved by the test.
        PlayerPrefs.SetInt("currentPurchaseCount", 2);
        Restart();
        // The added throws let the player pay for the unlock that appears after the round.
        Run("press AddCoins 25", "press StartGame");
        MissRound();
        Run("wait 1");
        Assert.True(scene.m_rootUnlock.activeSelf);
        Assert.Equal("SPINNER AVAILABLE!", scene.m_textPaninda.text);
        Run("press UnlockBirdAnim");
        Assert.Equal(5, Pref("Hit"));
        // With two skins already bought in order, the next one in the purchase order is skin 7,
        // and the count moves on to 3.
        Assert.Equal(1, Pref("birdbought7"));
        Assert.Equal(3, Pref("currentPurchaseCount"));
        // The play button appears only after the unlock animation, which ends within 5 seconds.
        Run("wait 5");
        Assert.True(scene.m_objectUnlockPlayButton.activeSelf);
        Run("press PlayFromUnlock");
        Assert.Equal(7, Pref("currentBird"));
        // Playing from the unlock screen both saves the new skin as current and puts its sprite on
        // the spinner.
        Assert.Equal(scene.m_listShopBirds[7].spriteImage, scene.m_objectMasterFidget.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void ShopBuysALockedSkinThenUsesItAndCloses()
    {
        Run("press StartGame", "press ShowShop");
        Assert.Equal(GAME_STATE.SHOP, scene.m_eState);
        // Skin 0 is owned at start and in use; skin 3 is locked and priced at 5 throws.
        Assert.Equal("IN USE", ShopScene.instance.m_listItemTexts[0].text);
        Assert.Equal("LOCKED 5 THROWS", ShopScene.instance.m_listItemTexts[3].text);
        // Five throws pay exactly for skin 3 and leave Hit at 0.
        Run("press AddCoins 5", "press UseBird 3");
        Assert.Equal(1, Pref("birdbought3"));
        Assert.Equal(0, Pref("Hit"));
        // Once bought, the item shows its name, and the shop stays open.
        Assert.Equal("LIME", ShopScene.instance.m_listItemTexts[3].text);
        Assert.True(scene.m_objectShop.activeSelf);
        // A second press on an owned skin equips it, closes the shop and returns to the start
        // screen.
        Run("press UseBird 3");
        Assert.Equal(3, Pref("currentBird"));
        Assert.False(scene.m_objectShop.activeSelf);
        Assert.Equal(GAME_STATE.START, scene.m_eState);
    }

    [Fact]
    public void AwardsShowEachModesRankAndTrophy()
    {
        // Divisions count up from 0, so endless at 2 reads PRO while the unset modes stay at
        // ROOKIE.
        PlayerPrefs.SetInt("endless_division", 2);
        Run("press ShowAward");
        Assert.True(scene.m_objectAward.activeSelf);
        // The rank texts are in the mode order endless, level, tap.
        Assert.Equal(new[] { "ENDLESS PRO", "LEVEL ROOKIE", "TAP ROOKIE" }, AwardScene.Instance.m_listRankTexts.Select(text => text.text));
        Assert.Equal(scene.m_listOfTrophyColor[2], AwardScene.Instance.m_listTrophies[0].color);
    }

    [Fact]
    public void LeaderboardShowsTheBoardOfTheMode()
    {
        // The level board is asked for because ChangeMode has set the mode to level.
        Run("press StartGame", "press ChangeMode", "press OpenLeaderboard");
        Assert.Contains("[game services] board board_level: no scores", output.ToString());
    }

    [Fact]
    public void LinksOpenTheGamesAddresses()
    {
        Run("press FollowUs", "press LikeUs", "press RateUs", "press MoreGames");
        ZGameMgr game = ZGameMgr.instance;
        foreach (string url in new[] { game.FOLLOWUS_URL_ANDROID, game.LIKEUS_URL_ANDROID, game.RATEUS_URL_ANDROID, game.MOREGAMES_URL_ANDROID })
        {
            Assert.Contains("[browser] open " + url, output.ToString());
        }
    }

    [Fact]
    public void SharePhotoWritesTheScreenshotAndSharesIt()
    {
        // The screenshot is written to persistentDataPath a frame or more later, so the test waits
        // a second before reading it.
        Run("press SharePhoto", "wait 1");
        string path = Path.Combine(Application.persistentDataPath, scene.ScreenshotName);
        byte[] png = File.ReadAllBytes(path);
        // The first four bytes are the standard PNG signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        // Only share lines that carry this screenshot's path as a PNG stream are counted.
        System.Func<int> shares = () => output.ToString().Split('\n').Count(line => line.StartsWith("[share] #fidgetspinner: ") && line.Contains(" image/png, stream file://" + path + ","));
        Assert.Equal(1, shares());
        // A second share waits for its own screenshot; the first one's file is not shared again.
        Run("press SharePhoto");
        Assert.Equal(1, shares());
        Run("wait 1");
        Assert.Equal(2, shares());
    }

    [Fact]
    public void PurchasesAreUnpaidHereAndGrantNothing()
    {
        // Store.isPaid is false unless a test sets it, so every purchase answers unpaid.
        Run("press RemoveAds", "press BuyCoins", "press RestoreAds");
        Assert.Contains("[store] purchase removeads: not paid", output.ToString());
        Assert.Contains("[store] purchase coins: not paid", output.ToString());
        Assert.Equal(0, Pref("Removeads"));
        Assert.Equal(0, Pref("Hit"));
        // No ad is hidden, as Removeads stays 0.
        Assert.DoesNotContain("[ads] hiding", output.ToString());
    }

    [Fact]
    public void RoundsBringRewardsThenAnInterstitialAfterMoreThanSeven()
    {
        // ShopButton is set to 0 so that rewards are given at the end of the round.
        PlayerPrefs.SetInt("ShopButton", 0);
        Run("press StartGame");
        MissRound();
        // The first round grants 5 throws and shows the reward buttons.
        Assert.Equal(5, Pref("Hit"));
        Assert.True(ZRewardsMgr.instance.m_objectButtons.activeSelf);
        MissRound();
        // The second round adds 10 more, so Hit reaches 15.
        Assert.Equal(15, Pref("Hit"));
        for (int i = 0; i < 6; i++)
        {
            MissRound();
        }
        // After eight rounds no interstitial has been shown; the ninth brings the first.
        Assert.DoesNotContain("showing interstitial", output.ToString());
        MissRound();
        Assert.Contains("[ads] showing interstitial", output.ToString());
        Run("press ShowAdPopup Free Throws", "press ShowRewardedAdPopup Watch Video");
        Assert.Contains("[dialog] Free: Throws", output.ToString());
        Assert.Contains("[dialog] Watch: Video", output.ToString());
    }

    [Fact]
    public void EscapeQuitsAndSavesAndAKeepsTheSavedData()
    {
        Run("press StartGame", "press ChangeMode", "key A", "key Escape");
        Assert.True(Engine.isQuitting);
        // Quitting writes PlayerPrefs to disk, so the mode set just before Escape is in the file.
        Assert.Contains("Mode=1", File.ReadAllLines(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));
    }

    [Fact]
    public void FishballRoundScoresHitsDiesAndReplays()
    {
        // Replay needs a second to reach the start screen of this scene.
        Run("press Replay", "wait 1");
        Assert.Equal(GAME_STATE.START, scene.m_eState);
        Assert.Equal("Level", scene.m_textLevel.text);
        Run("press Play", "wait 1");
        // Play spawns exactly one active fishball.
        Assert.Single(Object.FindObjectsOfType<Rigidbody2D>(), body => body.gameObject.activeSelf && body.gameObject.name == "fishball");
        // A headshot hit shows the headshot object, next to the point from Score.
        Run("press Score", "press HitExplode 1,2,0", "press HitHeadshot 1,2,0");
        Assert.Equal("1 PCS", scene.m_textScore.text);
        Assert.True(scene.m_objectHeadshot.activeSelf);
        Run("press Hit 1,2,0");
        Assert.True(scene.m_objectHitParticle.GetComponent<ParticleSystem>().isPlaying);
        Run("press Die");
        // Dying saves this round's results: best of 1, one attempt and the throws gained.
        Assert.Equal(GAME_STATE.RESULTS, scene.m_eState);
        Assert.Equal(1, Pref("classic"));
        Assert.Equal(1, Pref("attempts"));
        Assert.Equal(2, Pref("Hit"));
        // The best and title objects appear within 1.6 seconds of the results.
        Run("wait 1.6");
        Assert.True(scene.m_objectBest.activeSelf);
        Assert.True(scene.m_textTitle.gameObject.activeSelf);
    }
}
