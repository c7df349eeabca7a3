/*
 * Checks the fighting rules of the three levels by loading a level scene, placing the player and
 * enemies by tag with the helpers of Play, and running frames with touch input. Each test then
 * asserts on gold, on how many objects carry a tag and on where they move. Tests set the scripts'
 * static placeone flags to false before expecting a spawn, since static fields outlive scene loads
 * and earlier tests.
 */
using UnityEngine;
using Xunit;

public class CombatTests : Play
{
    // Fires one launcher from the player, x from the camera at height y, at the enemy set ahead.
    static void Fire(float x, float y)
    {
        Put("Player", x, y);
        Run(1 / 60f);
        // Two touches are held for exactly one frame, then cleared.
        Input.touchCount = 2;
        Run(1 / 60f);
        Input.touchCount = 0;
    }

    [Theory]
    [InlineData("scene_Level01", "enemy", 20, 5, 1)]
    [InlineData("scene_Level01", "enemyTank", 20, 5, 2)]
    [InlineData("scene_Level02", "enemyTank", 20, 5, 2)]
    [InlineData("scene_Level02", "verticalTanker", 20, 10, 2)]
    [InlineData("scene_Level03", "upperverticalTanker", 20, 10, 2)]
    [InlineData("scene_Level03", "lowerverticalTanker", 20, 10, 2)]
    public void ALauncherExplodesAnEnemyForGoldAndItComesBackAhead(string level, string tag, float x, int bonus, float wait)
    {
        Load(level);
        var gold = sceneManager_js.gold;
        // The enemy stands 50 ahead of the player at the same height, so x 20 puts the player at
        // −30.
        var enemy = Put(tag, x, 20);
        Fire(x - 50, 20);
        Run(0.8f);
        Assert.Equal(gold + bonus, sceneManager_js.gold);
        Assert.Null(Get("launcher"));
        Assert.NotNull(Get("enemyFireClone"));
        Run(wait);
        // More than 60 ahead of the camera is past the right edge of the 120-wide view.
        Assert.True(enemy.position.x > CameraX + 60, tag + " at " + enemy.position);
    }

    [Fact]
    public void TanksDropBombsWhileThePlayerIsNearWithASharedCoolDown()
    {
        Load("scene_Level01");
        Put("enemyTank", 100, 8.76f);
        Put("Player", -100, 52);
        Input.touchCount = 1;
        enemyTank_js.placeone = false;
        // With tank and player 200 apart, no bomb appears in half a second; once they are 100
        // apart, bombs start.
        Run(0.5f);
        Assert.Equal(0, Count("bomb"));
        Put("enemyTank", 50, 8.76f);
        Put("Player", -50, 52);
        Run(1 / 60f);
        var bomb = Get("bomb");
        var start = bomb.position;
        Run(1.5f);
        Assert.Equal(1, Count("bomb"));
        // Moving 37.5 in 1.5 s is 25 per second on each axis, up and to the left.
        Assert.Equal(start.x - 37.5f, bomb.position.x, 1);
        Assert.Equal(start.y + 37.5f, bomb.position.y, 1);
        Run(0.6f);
        // A second bomb appears about 2.1 s after the first: 1/60 + 1.5 + 0.6.
        Assert.Equal(2, Count("bomb"));
        Run(1.5f);
        Assert.False(bomb);
    }

    [Theory]
    [InlineData("scene_Level02", "verticalTank", 1)]
    [InlineData("scene_Level03", "verticalDoubleTanker", 2)]
    public void TowersShootBombsLeftEveryThreeSeconds(string level, string name, int each)
    {
        Load(level);
        GameObject.Find(name).transform.position = new Vector3(CameraX + 90, 31.34f, 0);
        verticalTank_js.placeone = verticalDoubleTanker_js.placeone = false;
        Put("Player", -10, 52);
        Input.touchCount = 1;
        Run(1 / 60f);
        Assert.Equal(each, Count("bomb"));
        var bomb = Get("bomb");
        var x = bomb.position.x;
        Run(1);
        // The bomb moves 25 per second to the left, is gone 2.5 s after launch, and the next salvo
        // comes before 3.1 s.
        Assert.Equal(x - 25, bomb.position.x, 1);
        Run(1.5f);
        Assert.False(bomb);
        Assert.Equal(0, Count("bomb"));
        Run(0.6f);
        Assert.Equal(each, Count("bomb"));
    }

    [Fact]
    public void TheSnowLauncherDropsFromTwoPointsAtTwoRanges()
    {
        Load("scene_Level03");
        Input.touchCount = 1;
        Put("Player", -10, 52);
        var snow = GameObject.Find("snowLauncher").transform;
        snow.position = new Vector3(Player.position.x + 100, 56.4f, 0);
        snowLauncher_js.firstPlaceone = snowLauncher_js.secondPlaceOne = false;
        Run(1 / 60f);
        Assert.Equal(1, Count("bomb"));
        var ball = Get("bomb");
        var y = ball.position.y;
        Run(0.75f);
        // The ball falls 18.75 in 0.75 s, which is 25 per second, and by then the second point has
        // dropped a ball too.
        Assert.Equal(y - 18.75f, ball.position.y, 1);
        Assert.Equal(2, Count("bomb"));
    }

    [Theory]
    [InlineData("scene_Level01", "enemyTank", 8.76f)]
    [InlineData("scene_Level02", "verticalTank", 31.34116f)]
    [InlineData("scene_Level03", "verticalDoubleTanker", 31.34116f)]
    [InlineData("scene_Level03", "snowLauncher", 56.4f)]
    [InlineData("scene_Level03", "fireball", 53.85732f)]
    public void ObstaclesLeftBehindJumpAhead(string level, string name, float height)
    {
        Load(level);
        var obstacle = GameObject.Find(name).transform;
        obstacle.position = new Vector3(CameraX - 100, 0, 0);
        Run(1 / 60f);
        // After jumping from 100 behind to 99–200 ahead, each obstacle is back at its row's
        // height, not the y of 0 it was moved to.
        Assert.InRange(obstacle.position.x - CameraX, 99, 200);
        Assert.Equal(height, obstacle.position.y);
    }

    [Fact]
    public void OnlyTheLauncherThatHitsTheHelicopterIsRemoved()
    {
        Load("scene_Level01");
        Put("enemy", 60, 45);
        Fire(-10, 30);
        Run(0.3f);
        Fire(-10, 45);
        Run(1);
        Assert.Equal(1, Count("launcher"));
        // The launcher at height 30 passes under the helicopter at 45 and is kept, while the one
        // at 45 hits it.
        Assert.Equal(30, Get("launcher").position.y, 0);
    }

    [Theory]
    [InlineData("scene_Level01", "enemy", 12, 49)]
    [InlineData("scene_Level02", "verticalTanker", -12, 12)]
    public void EnemiesLeftBehindComeBackAheadAtANewHeight(string level, string tag, float low, float high)
    {
        Load(level);
        var enemy = Put(tag, -100, 31.34f);
        Run(1 / 60f);
        var ahead = enemy.position.x - CameraX;
        Assert.InRange(ahead, 99, 200);
        Assert.InRange(enemy.position.y, low, high);
        Run(0.5f);
        // Half a second later the enemy has come at least 9 closer but stays 60 or more ahead.
        Assert.InRange(enemy.position.x - CameraX, 60, ahead - 9);
    }
}
