/*
 * Console output is caught in a StringWriter, and Run empties it before each batch, so a test can
 * assert on only the lines that batch printed and then read PlayerPrefs or the statics directly.
 * Tests that need a level skip the menu with Engine.Load and put GameGUI's statics into the
 * paused, complete or game-over state by hand. Click points are pixels of the stub's 1080 by 1920
 * screen, y counted down from the top, and each frame at time scale 1 lasts 0.02 s.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the game does, then the rules it rests on, through the example's scenes and the
/// typed commands; each test starts at the menu from fresh PlayerPrefs and statics.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Stays the Console's output for the whole test. Lines printed by the constructor remain until
    /// the first Run clears them.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        // DeleteAll also rewrites PlayerPrefs.txt as empty, so coins or unlocks saved by an
        // earlier test don't carry over.
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        // These statics outlive scene loads, so they are reset by hand before the menu is built.
        GameGUI.push = false;
        GameGUI.GameComplete = false;
        GameControl.gameState = GameState.playing;
        Program.Start();
    }

    /// <summary>
    /// Looked up on each use, because every scene load replaces the menu object.
    /// </summary>
    private static menu Menu => GameObject.Find("menu").GetComponent<menu>();

    /// <summary>Runs the lines and returns what they printed.</summary>
    private string Run(params string[] lines)
    {
        output.GetStringBuilder().Clear();
        foreach (string line in lines)
        {
            Program.Command(line);
        }
        return output.ToString();
    }

    [Fact]
    public void MainScreenOpensItsScreensAndClicksOnlyWhileSoundIsOn()
    {
        // Sound starts at 0 here, so the level-screen click prints no sound line. "sound clip" is
        // the AudioSource's clip placeholder, named after its field by Program.Build.
        Assert.DoesNotContain("sound", Run("click 860 1130"));
        Assert.True(Menu.Level);
        PlayerPrefs.SetInt("Sound", 1);
        // Escape first returns to the main screen, so the click that follows lands on a
        // main-screen button.
        Assert.Contains("sound clip", Run("key Escape", "click 860 1350"));
        Assert.True(Menu.Settingb);
        Run("key Escape", "click 860 1560");
        Assert.True(Menu.Boostb);
    }

    [Fact]
    public void BackKeyReturnsToTheMainScreenAndQuitsFromIt()
    {
        Run("click 860 1350", "key Escape");
        Assert.True(Menu.Playb);
        Run("click 860 1560", "key Escape");
        Assert.True(Menu.Playb);
        Run("click 860 1130", "key Escape");
        Assert.True(Menu.Playb);
        // The expected quit line is the one Application.Quit prints, and only the first time.
        Assert.Contains("quit", Run("key Escape"));
        Assert.True(Engine.quitting);
    }

    [Fact]
    public void BackFromThePowerUpStoreLandsOnTheCharacterStoreWithTheDialogClosed()
    {
        // Opens the character store, moves to the power-up store at (540, 1800), and clicks buy
        // with no coins, which leaves a Box for show to find.
        Run("click 860 1560", "click 540 1800", "click 950 690");
        Assert.Contains("gui Box", Run("show"));
        Run("key Escape");
        Assert.True(Menu.Boostb);
        Assert.False(Menu.Playb);
        Assert.DoesNotContain("gui Box", Run("show"));
    }

    [Fact]
    public void SettingsSwitchMusicAndSound()
    {
        GameObject music = GameObject.Find("music");
        Run("click 860 1350", "click 800 900", "wait");
        Assert.Equal(1, PlayerPrefs.GetInt("Musics"));
        // Musics 1 goes with the music object off and 0 with it on.
        Assert.False(music.activeSelf);
        Run("click 800 900", "wait");
        Assert.Equal(0, PlayerPrefs.GetInt("Musics"));
        Assert.True(music.activeSelf);
        Run("click 800 1150");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Run("click 800 1150");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
    }

    [Fact]
    public void CharacterStoreBuysOnlyWithMoreCoinsThanThePriceAndPicksOwnedCharacters()
    {
        PlayerPrefs.SetInt("Coin", 1200);
        // show makes each control print, so the coin Label's exact rect and text can be matched.
        Assert.Contains("gui Label (486, 0, 432, 162) 1200", Run("click 860 1560", "show"));
        Run("click 750 650");
        // The first character costs 500 of the 1200 coins, leaving 700.
        Assert.Equal(1, PlayerPrefs.GetInt("C2"));
        Assert.Equal(700, PlayerPrefs.GetInt("Coin"));
        Run("click 750 790");
        // With 700 coins C3 stays unbought and the coins are unchanged. The Insufficient message
        // then stays up until the click at (600, 1150) closes it.
        Assert.Equal(0, PlayerPrefs.GetInt("C3"));
        Assert.Equal(700, PlayerPrefs.GetInt("Coin"));
        Assert.Contains("Insufficient", Run("show"));
        Assert.DoesNotContain("Insufficient", Run("click 600 1150", "show"));
        // Clicking an owned character selects it, setting Character to 2, rather than buying it
        // again.
        Run("click 750 650");
        Assert.Equal(2, PlayerPrefs.GetInt("Character"));
        Run("click 540 1800");
        Assert.True(Menu.POWER);
    }

    [Fact]
    public void PowerUpStoreBuysAndShowsPurchase()
    {
        // 501 is one more than the 500 price, the fewest coins that buy. 1 is left afterwards.
        PlayerPrefs.SetInt("Coin", 501);
        Run("click 860 1560", "click 540 1800", "click 950 690");
        Assert.Equal(1, PlayerPrefs.GetInt("UP"));
        Assert.Equal(1, PlayerPrefs.GetInt("Coin"));
        Assert.Contains("gui Button (864, 644.4, 216, 108) purchase", Run("show"));
    }

    [Fact]
    public void LevelSelectPlaysLevelOneAndUnlocksTheOthers()
    {
        // Level one is open from the start, so the play click loads scene 1 at once.
        Run("click 860 1130", "click 540 700");
        Assert.Equal(1, Application.loadedLevel);
        // Returns to the menu but keeps the prefs, so the coins set next stay in force.
        Program.Start();
        PlayerPrefs.SetInt("Coin", 600);
        // 1000,700 steps to the level 2 image. The first 540,700 click buys it for 500 of the 600
        // coins, and the second plays it.
        Run("click 860 1130", "click 1000 700", "click 540 700");
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));
        Assert.Equal(100, PlayerPrefs.GetInt("Coin"));
        Assert.Contains("banner hidden", Run("click 540 700"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void LockedLevelsNeedMoreCoinsThanThePriceAndOnlyLevelsFiveAndSixSayInsufficient()
    {
        // 500 coins, exactly the price, buy nothing and bring no message.
        PlayerPrefs.SetInt("Coin", 500);
        Run("click 860 1130", "click 1000 700", "click 540 700");
        Assert.Equal(0, PlayerPrefs.GetInt("level2"));
        Assert.DoesNotContain("Insufficient", Run("show"));
        // Three more steps right reach image 4, level five, whose refusal does show Insufficient.
        Run("click 1000 700", "click 1000 700", "click 1000 700", "click 540 700");
        Assert.Contains("Insufficient", Run("show"));
    }

    [Fact]
    public void LevelSelectWrapsBothWays()
    {
        // Left from image 0 wraps to 5, the last of six, and right from 5 wraps back to 0.
        Run("click 860 1130", "click 50 700");
        Assert.Equal(5, Menu.currentImage);
        Run("click 1000 700");
        Assert.Equal(0, Menu.currentImage);
    }

    [Fact]
    public void PauseFreezesTimeAndItsButtonsResumeRestartAndLeave()
    {
        // Engine.Load skips the menu. The statics set next are read by the HUD in the show frame.
        Engine.Load(1);
        GameGUI.score = 300;
        GameGUI.levelscore = 7;
        string hud = Run("show");
        Assert.Contains("gui Label (54, 66.96, 270, 270) 300", hud);
        Assert.Contains("gui Label (885.6, 0, 216, 216) 7", hud);
        // The wait runs one frame after the pause click, with time scale already 0.
        Run("click 540 100", "wait");
        Assert.True(GameGUI.SP.Wall.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // Resume hides the banner and restores time scale 1. Each later click pauses again first,
        // then restarts, reloading scene 1, or leaves for scene 0.
        Assert.Contains("banner hidden", Run("click 500 700", "wait"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("scene 1", Run("click 540 100", "click 500 1000"));
        Run("click 540 100", "click 500 1300");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void LevelCompleteSavesTheBestScoreAndNextAddsTheCoinsAndUnlocksTheNextLevel()
    {
        Engine.Load(3);
        GameGUI.score = 300;
        GameGUI.levelscore = 50;
        GameGUI.GameComplete = true;
        // The complete screen saves 300 as best score in the frame it is drawn, but adds no coins
        // until a button is clicked.
        Assert.Contains("gui Label (702, 486, 486, 486) 300", Run("show"));
        Assert.Equal(300, PlayerPrefs.GetInt("BestScorePlatforms"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        Run("click 560 900");
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("level4"));
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void RestartAndMenuAlsoAddTheLevelCoins()
    {
        Engine.Load(1);
        GameGUI.levelscore = 50;
        GameGUI.GameComplete = true;
        // Restart reloads scene 1 and adds the 50 coins. Menu adds 20 more, 70 in all.
        Assert.Contains("scene 1", Run("click 300 1200"));
        GameGUI.levelscore = 20;
        GameGUI.GameComplete = true;
        Run("click 800 1200");
        Assert.Equal(70, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void NextOnLevelSevenUnlocksLevelEightAndOnLevelEightOnlyAddsTheCoins()
    {
        Engine.Load(7);
        GameGUI.GameComplete = true;
        Run("click 560 900");
        Assert.Equal(1, PlayerPrefs.GetInt("level8"));
        Assert.Equal(8, Application.loadedLevel);
        GameGUI.levelscore = 20;
        GameGUI.GameComplete = true;
        Assert.DoesNotContain("scene", Run("click 560 900", "wait"));
        // Coin ends at 20, the level 8 score alone, and no scene loads from level 8's Next.
        Assert.Equal(20, PlayerPrefs.GetInt("Coin"));
    }

    [Fact]
    public void BestScoreNeverGoesDown()
    {
        // A stored 1000 outranks 300 on both the complete path and the game-over path, so it
        // stays.
        PlayerPrefs.SetInt("BestScorePlatforms", 1000);
        Engine.Load(1);
        GameGUI.score = 300;
        GameGUI.GameComplete = true;
        Run("wait");
        GameGUI.GameComplete = false;
        GameControl.gameState = GameState.gameover;
        Run("wait");
        Assert.Equal(1000, PlayerPrefs.GetInt("BestScorePlatforms"));
    }

    [Fact]
    public void GameOverSavesTheBestScoreAndRestartPlaysAgainWithTheCoinsAdded()
    {
        Engine.Load(2);
        GameGUI.score = 200;
        GameGUI.levelscore = 30;
        // Game over is set directly. The next frame saves 200 as best score and raises the Wall
        // overlay.
        GameControl.gameState = GameState.gameover;
        Run("wait");
        Assert.Equal(200, PlayerPrefs.GetInt("BestScorePlatforms"));
        Assert.True(GameGUI.SP.Wall.activeSelf);
        // Restart adds 30 coins and reloads scene 2, where GameControl's Awake sets playing again.
        // Menu then adds 5, making 35.
        Assert.Contains("scene 2", Run("click 300 1400"));
        Assert.Equal(30, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(GameState.playing, GameControl.gameState);
        GameGUI.levelscore = 5;
        GameControl.gameState = GameState.gameover;
        Run("click 800 1400");
        Assert.Equal(35, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void FireSpawnsARocketAtTheGunMovingAlongXAtTwenty()
    {
        Engine.Load(1);
        // The fire button at the bottom right clones the rocket at the gun's (1, 0, 0).
        Assert.Contains("instantiate rocket(Clone) at (1, 0, 0)", Run("click 1000 1700"));
        Run("wait");
        // One frame of 0.02 s moves the rocket from 1 to 1.4, which means a velocity of 20, since
        // 20 × 0.02 = 0.4.
        Assert.Equal(1.4f, GameObject.Find("rocket(Clone)").transform.position.x, 3);
    }

    [Fact]
    public void FireButtonIsGoneWhilePausedCompleteOrOver()
    {
        Engine.Load(1);
        Assert.Contains("Fire", Run("show"));
        // push is cleared so that, next, only GameComplete can hide the button.
        Assert.DoesNotContain("Fire", Run("click 540 100", "show"));
        GameGUI.push = false;
        GameGUI.GameComplete = true;
        Assert.DoesNotContain("Fire", Run("show"));
        GameGUI.GameComplete = false;
        GameControl.gameState = GameState.gameover;
        Assert.DoesNotContain("Fire", Run("show"));
    }

    [Fact]
    public void EnemyWalksAndABulletKillsIt()
    {
        Engine.Load(1);
        GameObject enemy = GameObject.Find("enemy");
        Run("wait 10");
        // Ten frames of 0.02 s take the enemy from -5 to -4.6, a speed of 2.
        Assert.Equal(-4.6f, enemy.transform.position.x, 3);
        Run("click 1000 1700");
        // The click frame moves the enemy to -4.56. The explosion appears there, and the points
        // appear 1.5 higher.
        string hit = Run("hit enemy rocket(Clone)");
        Assert.Equal(100, GameGUI.score);
        Assert.Contains("instantiate explosion(Clone) at (-4.56, 0, 0)", hit);
        Assert.Contains("sound deathClips[0]", hit);
        Assert.Contains("instantiate hundredPointsUI(Clone) at (-4.56, 1.5, 0)", hit);
        SpriteRenderer body = enemy.transform.Find("body").GetComponent<SpriteRenderer>();
        Assert.False(enemy.GetComponent<SpriteRenderer>().enabled);
        Assert.True(body.enabled);
        Assert.Equal("deadEnemy", body.sprite.name);
        // A second hit on the dead enemy brings no explosion and no more score.
        Assert.DoesNotContain("explosion", Run("hit enemy rocket(Clone)"));
        Assert.Equal(100, GameGUI.score);
    }

    [Fact]
    public void EnemyStepsUpAtAWallIsRemovedByExitOrPlayerHurtsAndFlips()
    {
        Engine.Load(1);
        GameObject enemy = GameObject.Find("enemy");
        Run("hit enemy barrier");
        // Hitting the Wall-tagged barrier lifts the enemy from y 0 to 2.
        Assert.Equal(2f, enemy.transform.position.y, 3);
        Assert.Contains("destroy enemy", Run("hit enemy exit"));
        Assert.Null(GameObject.Find("enemy"));
        // Reloaded because the first enemy is gone.
        Engine.Load(1);
        Enemy2 enemy2 = GameObject.Find("enemy").GetComponent<Enemy2>();
        enemy2.Hurt();
        enemy2.Flip();
        Assert.Equal(1, enemy2.HP);
        Assert.Equal(-1f, enemy2.transform.localScale.x);
        Assert.Contains("destroy enemy", Run("hit enemy player"));
    }

    [Fact]
    public void EnemyStandsWhileThePauseOverlayIsUp()
    {
        Engine.Load(1);
        // The wait after the pause runs at time scale 0, so deltaTime is 0 and later frames leave
        // x unchanged.
        Run("click 540 100", "wait");
        float x = GameObject.Find("enemy").transform.position.x;
        Run("wait 5");
        Assert.Equal(x, GameObject.Find("enemy").transform.position.x);
    }

    [Fact]
    public void CameraFollowsThePlayerAtItsOffset()
    {
        Engine.Load(1);
        GameObject.Find("player").transform.position = new Vector3(3f, 1f, 0f);
        Run("wait");
        // Within one frame the camera takes the player's position plus (0, 0, -10).
        Assert.Equal("(3, 1, -10)", GameObject.Find("camera").transform.position.ToString());
    }

    [Fact]
    public void PlatformTurnsPastSixAndAHalfEitherWay()
    {
        Engine.Load(1);
        Transform platform = GameObject.Find("platform").transform;
        Run("wait");
        // One frame moves the platform 0.07, a speed of 3.5. From 6.6, past 6.5, it comes back to
        // 6.53, and from -6.6 it reaches -6.46 after two frames.
        Assert.Equal(0.07f, platform.position.x, 3);
        platform.position = new Vector3(6.6f, -3f, 0f);
        Run("wait");
        Assert.Equal(6.53f, platform.position.x, 3);
        platform.position = new Vector3(-6.6f, -3f, 0f);
        Run("wait 2");
        Assert.Equal(-6.46f, platform.position.x, 3);
    }

    [Fact]
    public void PKeyTogglesTheTimeScale()
    {
        Engine.Load(1);
        // Each P flips time scale between 0 and 1. The next frame prints the change when it
        // starts.
        Run("key P");
        Assert.Equal(0f, Time.timeScale);
        Run("key P");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void BannerIsCreatedAndLoadedOnWakingAndShowsOrHides()
    {
        // These lines were printed while the constructor loaded the menu, before any Run cleared
        // the output.
        Assert.Contains("banner created YOUR_AD_UNIT_ID\nbanner loaded\nbanner shown", output.ToString());
        GoogleMobileAdsDemoScript banner = GameObject.Find("banner").GetComponent<GoogleMobileAdsDemoScript>();
        output.GetStringBuilder().Clear();
        banner.HideBanner();
        banner.ShowBanner();
        Assert.Equal("banner hidden\nbanner shown\n", output.ToString());
    }

    [Fact]
    public void DisplayAdIsRequestedAtStartAndAgainWhenTheModuleFails()
    {
        // The display ad's lines come in the first frame. Sending onModuleFailedEvent by name
        // prints the init, cache and show lines again.
        Assert.Contains("leadbolt init YOUR_SECTION_ID\nleadbolt cached\nleadbolt shown", Run("wait"));
        output.GetStringBuilder().Clear();
        Engine.Send(GameObject.Find("leadbolt"), "onModuleFailedEvent");
        Assert.Contains("leadbolt init YOUR_SECTION_ID\nleadbolt cached\nleadbolt shown", output.ToString());
    }
}
