/*
 * Tests the menu, loading and lose screens. Each test sets static game state, loads a scene and
 * clicks screen points, then checks the shown text, the loaded scene and the values left in
 * statics. On the main menu, clicks at y 250 pick a level by x. On the lose screen, clicks at y
 * 320 pick the menu or a restart. Locked-level messages are read from console output captured by
 * the base class, which Load clears.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MainMenuShowsHighScoreAndGold()
    {
        mainMenu_js.HighestScore = 120;
        mainMenu_js.TotalGoldAvail = 45;
        Load("MainMenu");
        Assert.Equal("HIGH SCORE : 120", Text("highScore"));
        Assert.Equal("45", Text("goldAvailable"));
    }

    [Fact]
    public void MenusShowTheBannerAndOtherScreensRemoveIt()
    {
        Load("MainMenu");
        // The banner is recorded as position and size: the menu and lose screens set it, and the
        // loading screen and level scenes clear it.
        Assert.Equal("BottomCenter 320x48", InMobiAndroid.banner);
        Load("Scene_screenLoad");
        Assert.Null(InMobiAndroid.banner);
        Load("scene_LoseScreen");
        Assert.NotNull(InMobiAndroid.banner);
        Load("scene_Level01");
        Assert.Null(InMobiAndroid.banner);
    }

    [Fact]
    public void LevelOneOpensTheLoadingScreen()
    {
        Load("MainMenu");
        Click(150, 250);
        Assert.Equal("Scene_screenLoad", Scene);
        // Choosing level one stores it for the loading screen and sets level two as the level the
        // camera loads once it passes x 2000.
        Assert.Equal("scene_Level01", screenLoad01_js.loadLevel);
        Assert.Equal("scene_Level02", mainCamera_js.loadLevel);
    }

    [Theory]
    [InlineData(350, "Finish Level 01 to Unlock!")]
    [InlineData(550, "Finish Level 02 to Unlock!")]
    public void ALockedLevelSaysSoAndStays(float x, string said)
    {
        levelSelector_js.Level2Locked = levelSelector_js.Level3Locked = true;
        Load("MainMenu");
        Click(x, 250);
        Assert.Equal("MainMenu", Scene);
        // The message goes to standard output, which Load cleared, so only output from this click
        // is searched.
        Assert.Contains(said, Output.ToString());
    }

    [Fact]
    public void UnlockedLevelsOpen()
    {
        levelSelector_js.Level2Locked = levelSelector_js.Level3Locked = false;
        Load("MainMenu");
        Click(350, 250);
        Assert.Equal("Scene_screenLoad", Scene);
        Assert.Equal("scene_Level02", screenLoad01_js.loadLevel);
        Load("MainMenu");
        Click(550, 250);
        // Level three loads directly, without going through the loading screen.
        Assert.Equal("scene_Level03", Scene);
    }

    [Fact]
    public void TheLoadingScreenCountsDownThenLoadsTheLevel()
    {
        screenLoad01_js.gameCounter = 3;
        screenLoad01_js.loadLevel = "scene_Level02";
        Load("Scene_screenLoad");
        Assert.Equal("3", Text("counter"));
        // Each 1.02 s step is 61 frames, just over one second, and lowers the counter by one.
        Run(1.02f);
        Assert.Equal("2", Text("counter"));
        Run(1.02f);
        Assert.Equal("1", Text("counter"));
        // At 1 the scene has not changed yet, and the next step loads the stored level.
        Assert.Equal("Scene_screenLoad", Scene);
        Run(1.02f);
        Assert.Equal("scene_Level02", Scene);
    }

    [Fact]
    public void TheLoseScreenShowsTheRunAndRaisesTheHighScore()
    {
        sceneManager_js.gameTime = 500;
        sceneManager_js.gold = 30;
        mainMenu_js.HighestScore = 100;
        Load("scene_LoseScreen");
        Assert.Equal("SURVIVAL SCORE : 500", Text("Score_GUI"));
        // Gold is shown under the same "SURVIVAL SCORE" label as the time.
        Assert.Equal("SURVIVAL SCORE : 30", Text("goldScore"));
        // A game time above the stored high score replaces it when the lose screen loads.
        Assert.Equal(500, mainMenu_js.HighestScore);
        Click(150, 320);
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void ALowerScoreKeepsTheHighScore()
    {
        sceneManager_js.gameTime = 50;
        mainMenu_js.HighestScore = 100;
        Load("scene_LoseScreen");
        Assert.Equal(100, mainMenu_js.HighestScore);
    }

    [Fact]
    public void RestartReplaysThroughTheLoadingScreen()
    {
        screenLoad01_js.loadLevel = "scene_Level01";
        screenLoad01_js.gameCounter = 0;
        Load("scene_LoseScreen");
        Click(450, 320);
        Assert.Equal("Scene_screenLoad", Scene);
        // Restart resets the counter from 0 to 3, and 3.1 s (186 frames) lets it run out and load
        // the stored level.
        Assert.Equal(3, screenLoad01_js.gameCounter);
        Run(3.1f);
        Assert.Equal("scene_Level01", Scene);
    }
}
