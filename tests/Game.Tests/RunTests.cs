/*
 * Covers events during a level run: crashing into dangers, collecting missile crates and gift
 * boxes, their timed re-drops, reaching the next level, and the HUD. Tests move tagged objects
 * next to the player with Put, step frames, and check the scene, tag counts and static counters.
 * Gold earned in a run is added to the stored total when the player crashes. Passing x 2000
 * unlocks the next level, records it in PlayerPrefs.txt and loads it.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class RunTests : Play
{
    [Theory]
    [InlineData("scene_Level01", "bomb")]
    [InlineData("scene_Level01", "roof")]
    [InlineData("scene_Level01", "enemy")]
    [InlineData("scene_Level01", "enemyTank")]
    [InlineData("scene_Level02", "bomb")]
    [InlineData("scene_Level02", "roof")]
    [InlineData("scene_Level02", "enemyTank")]
    [InlineData("scene_Level02", "verticalTanker")]
    [InlineData("scene_Level03", "bomb")]
    [InlineData("scene_Level03", "roof")]
    [InlineData("scene_Level03", "upperverticalTanker")]
    [InlineData("scene_Level03", "lowerverticalTanker")]
    [InlineData("scene_Level03", "fireball")]
    public void TouchingADangerCrashesAndBanksTheGold(string level, string tag)
    {
        Load(level);
        sceneManager_js.gold = 7;
        var total = mainMenu_js.TotalGoldAvail;
        // Load leaves these flags set so that no enemy has a bomb ready. Clearing them and running
        // a frame lets a bomb-tagged object appear for Put to move.
        enemyTank_js.placeone = verticalTank_js.placeone = verticalDoubleTanker_js.placeone = false;
        Run(1 / 60f);
        // Each danger is placed 10 units behind the camera at the player's height, so it overlaps
        // the player.
        Put(tag, -10, Player.position.y);
        Run(1 / 60f);
        Assert.NotNull(Get("playerfireclone"));
        // About two seconds after the crash the lose screen loads, and the run's 7 gold has been
        // added to the total.
        Run(2.1f);
        Assert.Equal("scene_LoseScreen", Scene);
        Assert.Equal(total + 7, mainMenu_js.TotalGoldAvail);
    }

    [Fact]
    public void ACrateGivesThreeMissilesAndANewOneDropsFiveSecondsLater()
    {
        Load("scene_Level01");
        Input.touchCount = 1;
        Put("missiles", -10, Player.position.y);
        Run(1 / 60f);
        // The crate adds 3 missiles to the 3 set by Load.
        Assert.Equal(6, sceneManager_js.missiles);
        Assert.NotNull(Get("packagereceived"));
        Run(4.9f);
        Assert.Equal(0, Count("missiles"));
        // The crate and the pickup marker are both gone before 5 s. A new crate appears between
        // 4.9 and 5.1 s, high up at y 60 to 70.
        Assert.Null(Get("packagereceived"));
        Run(0.2f);
        Assert.InRange(Get("missiles").position.y, 60, 70);
    }

    [Fact]
    public void ACrateOnTheSurfaceIsDroppedAgainFromTheTop()
    {
        Load("scene_Level01");
        Input.touchCount = 1;
        var crate = Put("missiles", 60, -9.5f);
        Run(4.9f);
        // A crate left near the surface falls below -50 instead of resting there. It is then
        // dropped again from y 60 to 70, within -15 to 110 of the camera.
        Assert.True(crate.position.y < -50);
        Run(0.2f);
        Assert.InRange(crate.position.y, 60, 70);
        Assert.InRange(crate.position.x - CameraX, -15, 110);
    }

    [Fact]
    public void AGiftBoxGivesGoldAndANewOneDrops32SecondsLater()
    {
        Load("scene_Level01");
        Object.Destroy(GameObject.FindWithTag("enemy"));
        Input.touchCount = 1;
        var gold = sceneManager_js.gold;
        Put("giftbox", -10, Player.position.y);
        Run(1 / 60f);
        // A gift box adds 25 gold. No box exists for the next 31.9 s, and exactly one is back by
        // 32.1 s.
        Assert.Equal(gold + 25, sceneManager_js.gold);
        Run(31.9f);
        Assert.Equal(0, Count("giftbox"));
        Run(0.2f);
        Assert.Equal(1, Count("giftbox"));
    }

    [Fact]
    public void TheCameraDropsOneGiftBoxOncePast500()
    {
        Load("scene_Level01");
        Object.Destroy(GameObject.FindWithTag("giftbox"));
        // Clearing the flag arms the one-time drop, which fires between camera x 499 and 501 at
        // height 70. Destroying that box and running another second shows there is no second drop.
        mainCamera_js.placeonegift = false;
        Camera.main.transform.position = new Vector3(499, 27, -10);
        Run(1 / 60f);
        Assert.Equal(0, Count("giftbox"));
        Camera.main.transform.position = new Vector3(501, 27, -10);
        Run(1 / 60f);
        Assert.Equal(70, Get("giftbox").position.y);
        Object.Destroy(GameObject.FindWithTag("giftbox"));
        Run(1);
        Assert.Equal(0, Count("giftbox"));
    }

    [Theory]
    [InlineData("scene_Level02", "Level02")]
    [InlineData("scene_Level03", "Level03")]
    public void PastX2000TheNextLevelIsUnlockedRecordedAndLoaded(string next, string key)
    {
        Load("scene_Level01");
        Run(1);
        // The camera moves 20 units per second, so one frame from 1999.9 (about 0.33 units)
        // crosses 2000.
        Assert.Equal(20, CameraX, 1);
        levelSelector_js.Level2Locked = levelSelector_js.Level3Locked = true;
        mainCamera_js.loadLevel = next;
        Camera.main.transform.position = new Vector3(1999.9f, 27, -10);
        Run(1 / 60f);
        Assert.Equal(next, Scene);
        Assert.False(key == "Level02" ? levelSelector_js.Level2Locked : levelSelector_js.Level3Locked);
        // The unlock is applied to the static flag and also written as key=1 to the prefs file.
        Assert.Contains(key + "=1", File.ReadAllText("PlayerPrefs.txt"));
    }

    [Fact]
    public void TheHudShowsMissilesAndTimeWhileThePlayerLives()
    {
        Load("scene_Level01");
        Assert.Equal("0", Text("gold"));
        var time = sceneManager_js.gameTime;
        Run(1);
        // Game time rises by 100 per second, and the timer text lags it by at most 2.
        Assert.Equal(time + 100, sceneManager_js.gameTime, 0);
        Assert.InRange(float.Parse(Text("gameTimerCount")), sceneManager_js.gameTime - 2, sceneManager_js.gameTime);
        Assert.Equal("3", Text("missilesLeft_gui"));
        sceneManager_js.gold = 5;
        mainMenu_js.TotalGoldAvail = 40;
        Run(10 / 60f);
        // The gold shown as available is the run's gold plus the stored total: 5 + 40.
        Assert.Equal(45, goldUtilization_js.goldAvailability);
        Object.Destroy(GameObject.FindWithTag("Player"));
        Run(1 / 60f);
        time = sceneManager_js.gameTime;
        Run(1);
        // Once the player object is destroyed, game time stops advancing.
        Assert.Equal(time, sceneManager_js.gameTime);
    }
}
