/*
 * Checks player flight in the three levels. Each test loads a scene, sets the touch count and
 * steps fixed 1/60 s frames, then reads positions and counters. One finger makes the player climb
 * and no finger makes it sink. The player is held within height and horizontal bands around the
 * camera. Two fingers fire launchers while missiles remain, and a follower component copies a
 * target's position and, optionally, its facing.
 */
using UnityEngine;
using Xunit;

public class FlightTests : Play
{
    [Theory]
    [InlineData("scene_Level01", 30)]
    [InlineData("scene_Level02", 20)]
    [InlineData("scene_Level03", 20)]
    public void TouchingClimbsAndReleasingSinks(string level, float speed)
    {
        Load(level);
        var start = Player.position.y;
        Input.touchCount = 1;
        Run(0.5f);
        // Climbing is linear in time: in Level01, 30 units/s over 0.5 s (30 frames) gives start +
        // 15, compared to one decimal place.
        Assert.Equal(start + speed / 2, Player.position.y, 1);
        Input.touchCount = 0;
        Run(1);
        // Sinking runs at 15 units/s in every listed level, so one second without a touch takes 15
        // off the climbed height.
        Assert.Equal(start + speed / 2 - 15, Player.position.y, 1);
    }

    [Theory]
    [InlineData("scene_Level01")]
    [InlineData("scene_Level02")]
    [InlineData("scene_Level03")]
    public void HeightAndXAreHeldInTheirBands(string level)
    {
        Load(level);
        Input.touchCount = 1;
        Run(2);
        // Two seconds of climbing at 20 or 30 units/s would pass 52, so an exact 52 shows the
        // height cap.
        Assert.Equal(52, Player.position.y);
        Put("Player", 200, 30);
        Run(1 / 60f);
        // An x of 200 ahead of the camera is pulled back to 100 ahead of it, and -200 becomes 108
        // behind it.
        Assert.Equal(CameraX + 60 + 40, Player.position.x, 1);
        Put("Player", -200, 30);
        Run(1 / 60f);
        Assert.Equal(CameraX - 60 - 48, Player.position.x, 1);
        Input.touchCount = 0;
        Put("Player", 0, 3);
        Run(0.5f);
        // Sinking from 3 for half a second would reach -4.5, so ending at 2 shows the floor.
        Assert.Equal(2, Player.position.y);
    }

    [Theory]
    [InlineData("scene_Level01")]
    [InlineData("scene_Level02")]
    [InlineData("scene_Level03")]
    public void ASecondFingerFiresALauncherOncePerReloadWhileMissilesLast(string level)
    {
        Load(level);
        Input.touchCount = 2;
        Run(0.25f);
        // Within 0.25 s one shot goes out, taking the count from the 3 set by Load to 2 and
        // updating the HUD text.
        Assert.Equal(2, sceneManager_js.missiles);
        Assert.Equal("2", Text("missilesLeft_gui"));
        var launcher = Get("launcher");
        var x = launcher.position.x;
        Run(0.1f);
        Assert.Equal(1, sceneManager_js.missiles);
        // The six frames of 0.1 s move the launcher 7 units along x.
        Assert.Equal(x + 7, launcher.position.x, 1);
        Run(1);
        // Holding two fingers for another second uses the last missile and the count stops at 0.
        Assert.Equal(0, sceneManager_js.missiles);
    }

    [Fact]
    public void ALauncherIsRemovedFiftyPastTheView()
    {
        Load("scene_Level01");
        // The enemy is destroyed first so that it cannot be what removes the launcher.
        Object.Destroy(GameObject.FindWithTag("enemy"));
        Input.touchCount = 2;
        Run(1 / 60f);
        Input.touchCount = 0;
        var launcher = Get("launcher");
        Run(2.3f);
        Assert.NotNull(Get("launcher"));
        Run(0.2f);
        Assert.Null(Get("launcher"));
    }

    [Fact]
    public void AMarkerFollowsThePlayerAndItsFacing()
    {
        Load("scene_Level01");
        Input.touchCount = 1;
        Run(0.5f);
        Assert.Equal(Player.position.y, GameObject.Find("playerMarker").transform.position.y, 3);
        var target = new GameObject("target");
        var follower = new GameObject("follower").AddComponent<FollowTransform>();
        follower.targetTransform = target.transform;
        follower.faceForward = true;
        target.transform.position = new Vector3(5, 6, 7);
        target.transform.rotation = Quaternion.Euler(0, 90, 0);
        Run(2 / 60f);
        Assert.Equal(6, follower.transform.position.y);
        // Euler(0, 90, 0) turns forward to +x, and faceForward copies that onto the follower.
        Assert.Equal(1, follower.transform.forward.x, 3);
        follower.faceForward = false;
        target.transform.rotation = Quaternion.identity;
        Run(1 / 60f);
        // With faceForward off, the follower keeps its last facing even though the target turned
        // back.
        Assert.Equal(1, follower.transform.forward.x, 3);
    }
}
