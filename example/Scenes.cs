// The scenes, built in code with the game's own components, as the engine would load them from its
// scene files (which are engine assets and not here). The start and the tests register them.
using System.Linq;
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        // The keys must match the names passed to Application.LoadLevel, because Engine.Frame
        // calls scenes[name] for the loaded name and a missing key throws KeyNotFoundException.
        Engine.scenes["MainMenu"] = MainMenu;
        Engine.scenes["Scene_screenLoad"] = Loading;
        Engine.scenes["scene_Level01"] = Level01;
        Engine.scenes["scene_Level02"] = Level02;
        Engine.scenes["scene_Level03"] = Level03;
        Engine.scenes["scene_LoseScreen"] = LoseScreen;
    }

    // The parts that every level has, for its player script and enemies.
    class Level
    {
        public GameObject player, manager;
        public Transform marker, launcher, crate, giftbox, fire, explosion, playerSound, enemySound, received;
    }

    /// <summary>
    /// A collider is added only for a positive width. Its depth of 10 makes every pair at z 0
    /// overlap in z, so only x and y decide a hit. For example, width 8 with the default height 4
    /// gives a box from x−4 to x+4 and y−2 to y+2.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float width = 0, float height = 4, Transform parent = null)
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.position = new Vector3(x, y, 0);
        // The parent is set after the position, so the given x and y are world values, because
        // setting a parent does not move the object.
        made.transform.parent = parent;
        if (width > 0) made.AddComponent<Collider>().size = new Vector3(width, height, 10);
        return made;
    }

    /// <summary>
    /// A prefab is left out of Engine.Live, so it gets no Awake, Start or Update and Find skips it;
    /// only copies made by Object.Instantiate take part in the game.
    /// </summary>
    static Transform Prefab(string name, string tag, float width = 0)
    {
        var made = Make(name, tag, width: width);
        made.isPrefab = true;
        return made.transform;
    }

    // Sets fields by name, as the engine does with a scene's serialized values.
    static T Add<T>(GameObject owner, params (string field, object value)[] fields) where T : Component, new()
    {
        var component = owner.AddComponent<T>();
        // GetField finds public fields only, so each name must match a public field of T exactly,
        // spelling included. An unknown name makes GetField return null and the SetValue call then
        // throws, and a value of the wrong type makes SetValue throw ArgumentException.
        foreach (var (field, value) in fields) typeof(T).GetField(field).SetValue(component, value);
        return component;
    }

    // The fields that the three player scripts share.
    static T PlayerScript<T>(Level level, params (string, object)[] fields) where T : Component, new() => Add<T>(level.player, fields.Concat(new (string, object)[]
    {
        ("sceneManager", level.manager), ("missilesPackage", level.crate), ("giftboxPackage", level.giftbox),
        ("launcherMissile", level.launcher), ("launcherMissilePosition", level.marker), ("missilePackageReceiver", level.received),
        ("playerExplosionSound", level.playerSound), ("enemyExplosionSound", level.enemySound),
    }).ToArray());

    // A tank that a launcher explodes, tagged as its name.
    static T Target<T>(Level level, string tag, float x, float y, float width, float height) where T : Component, new()
    {
        // The target's name and tag are both the given tag, and its explosion appears at its own
        // transform, whereas the player scripts get the marker.
        var target = Make(tag, tag, x, y, width, height);
        return Add<T>(target, ("sceneManager", level.manager), ("tankExplosion", level.explosion),
            ("tankExplostionPosition", target.transform), ("enemyExplosionSound", level.enemySound));
    }

    static GameObject Text(string name)
    {
        var made = Make(name);
        made.AddComponent<GUIText>();
        return made;
    }

    /// <summary>
    /// Each builder makes fresh objects, because Engine.Frame has already killed the previous
    /// scene's live objects before calling it.
    /// </summary>
    static void MainMenu()
    {
        Text("highScore").AddComponent<highSoreMainScreen_js>();
        Text("goldAvailable").AddComponent<goldcoinavailGUI_js>();
        var menu = Make("levelSelect");
        var select = menu.AddComponent<levelSelector_js>();
        select.LevelOnePosition = new Vector2(100, 200);
        select.LevelTwoPosition = new Vector2(300, 200);
        select.LevelThreePosition = new Vector2(500, 200);
        menu.AddComponent<mainMenuButtonsGui_js>();
        menu.AddComponent<createMainMenuAd_cs>();
    }

    static void Loading()
    {
        Text("counter").AddComponent<screenLoad01_js>();
        Make("ads").AddComponent<destroyBannerAd_cs>();
    }

    static void LoseScreen()
    {
        Text("Score_GUI");
        Text("goldScore").AddComponent<loseScreenGoldScore_js>();
        var menu = Make("loseMenu");
        var lose = menu.AddComponent<loseScreen_js>();
        lose.newGamePosition = new Vector2(100, 300);
        lose.quitPosition = new Vector2(400, 300);
        menu.AddComponent<createLoseMenuAd_cs>();
    }

    // The camera scrolls with the player, the roof and the crates' surface on it; the view is 120
    // wide and 60 high. A crate and a gift box fall where the craft flies.
    static Level Common()
    {
        var level = new Level();
        // With orthographicSize 30 and aspect 2, Camera.ViewportToWorldPoint spans x −60 to +60
        // and y −3 to 57 around the camera at y 27: (2·0−1)·30·2 = −60 and 27 − 30 = −3.
        var camera = Make("Main Camera", "MainCamera", 0, 27);
        var view = camera.AddComponent<Camera>();
        view.orthographicSize = 30;
        view.aspect = 2;
        // The player and the two wide boxes are parented to the camera, so they move with it
        // whenever a script sets the camera's position, because Transform.position shifts children
        // by the same amount.
        level.player = Make("player", "Player", -10, 30, 8, 4, camera.transform);
        Make("roof", "roof", 0, -3, 400, 8, camera.transform);
        Make("surface", "surface", 0, -12, 400, 2, camera.transform);
        var marker = Make("playerMarker", x: -10, y: 30).AddComponent<FollowTransform>();
        marker.targetTransform = level.player.transform;
        level.marker = marker.transform;

        level.launcher = Prefab("launcher", "launcher", 6);
        level.launcher.gameObject.AddComponent<js_launcher>();
        level.crate = Prefab("missiles", "missiles", 4);
        // The crate prefab's player field points outside the prefab, so Engine.Copy leaves it as
        // is and every crate copy refers to this same live player.
        level.crate.gameObject.AddComponent<js_missiles>().player = level.player;
        level.giftbox = Prefab("giftbox", "giftbox", 4);
        level.giftbox.gameObject.AddComponent<giftbox_js>();
        level.fire = Prefab("playerFire", "playerfireclone");
        level.explosion = Prefab("enemyFire", "enemyFireClone");
        level.playerSound = Prefab("playerSound", "playerSound");
        level.enemySound = Prefab("enemySound", "enemySound");
        level.received = Prefab("packageReceived", "packagereceived");
        // These copies start above the view, whose top is at y 57, at x 70 and x 110.
        Object.Instantiate(level.crate, new Vector3(70, 70, 0), Quaternion.identity);
        Object.Instantiate(level.giftbox, new Vector3(110, 120, 0), Quaternion.identity);

        var follow = camera.AddComponent<mainCamera_js>();
        follow.player = level.player;
        follow.giftboxPackage = level.giftbox;
        level.manager = Make("sceneManager");
        level.manager.AddComponent<sceneManager_js>().checkGameObject = level.player;
        level.manager.AddComponent<goldUtilization_js>();
        level.manager.AddComponent<destroyBannerAd_cs>();
        Text("missilesLeft_gui");
        Text("gameTimerCount").AddComponent<js_gameTimerCount>();
        Text("gold").AddComponent<goldGui_js>();
        return level;
    }

    static void EnemyTank(Level level)
    {
        // The tank stands at x 60, y 8.76 with a 16 by 8 box; its bomb drop point is 18 above it
        // and, as a child, moves with it.
        var script = Target<enemyTank_js>(level, "enemyTank", 60, 8.76f, 16, 8);
        script.TankerBomb = Prefab("bomb", "bomb", 4);
        script.TankerBomb.gameObject.AddComponent<destroyerBomb_js>();
        script.TankerBombPosition = Make("tankBombPosition", x: 60, y: 26.76f, parent: script.transform).transform;
    }

    // A bomb that flies along its own -x, removed once behind the view.
    static Transform SideBomb()
    {
        // Each call makes a separate prefab, so each tower or drop point has its own bomb
        // original.
        var bomb = Prefab("bomb", "bomb", 4);
        bomb.gameObject.AddComponent<verticalTankerBomb_js>();
        return bomb;
    }

    static void Level01()
    {
        var level = Common();
        // The level's own fields are set first and the shared ones from PlayerScript after them;
        // one marker transform stands for every explosion position.
        PlayerScript<PlayerScript_js>(level, ("fireExplosionPackage", level.fire), ("ExplosionPosition", level.marker),
            ("enemyExplosion", level.explosion), ("enemyExplostionPosition", level.marker), ("TankerExplostionPosition", level.marker),
            ("tankExplosion", level.explosion), ("tankExplostionPosition", level.marker));

        // The helicopter flies at the craft from the right along its own -z, at its own speed of 1.
        var helicopter = Make("enemy", "enemy", 150, 34, 12, 6);
        // Euler(0, 90, 0) turns the local z axis (0, 0, 1) onto world (1, 0, 0), so moving along
        // its own −z goes towards −x, at the player.
        helicopter.transform.rotation = Quaternion.Euler(0, 90, 0);
        Add<enemyHelicopter_js>(helicopter, ("sceneManager", level.manager), ("enemyExplosion", level.explosion),
            ("enemyExplostionPosition", helicopter.transform), ("enemyExplosionSound", level.enemySound));
        EnemyTank(level);
    }

    static void Level02()
    {
        var level = Common();
        PlayerScript<PlayerScriptLVL02_js>(level, ("playerExplosion", level.fire), ("PlayerExplosionPosition", level.marker),
            ("verticalTankerExplostionPosition", level.marker), ("enemyTankExplosion", level.explosion), ("enemyTankExplostionPosition", level.marker));

        EnemyTank(level);
        // The tower has no collider of its own; the separate verticalTanker box at x 40 is what a
        // launcher hits.
        var tower = Make("verticalTank", x: 100, y: 31.34f);
        var shooter = tower.AddComponent<verticalTank_js>();
        shooter.TankerBomb = SideBomb();
        // The bomb starts 6 to the left of the tower, at the tower's height.
        shooter.TankerBombPosition = Make("towerBombPosition", x: 94, y: 31.34f, parent: tower.transform).transform;
        Target<verticalTanker_js>(level, "verticalTanker", 40, 31.34f, 10, 10);
    }

    static void Level03()
    {
        var level = Common();
        PlayerScript<PlayerScriptLVL03_js>(level, ("bombExplosion", level.fire), ("bombExplosionPosition", level.marker),
            ("vertialTankExplosion", level.explosion), ("UpperTankExplostionPosition", level.marker), ("LowerTankExplostionPosition", level.marker));

        var tower = Make("verticalDoubleTanker", x: 100, y: 31.34f);
        var shooter = tower.AddComponent<verticalDoubleTanker_js>();
        shooter.UpperTankerBomb = SideBomb();
        // The two drop points sit 10 above and 10 below the tower, at y 41.34 and 21.34.
        shooter.UpperTankerBombPosition = Make("upperBombPosition", x: 94, y: 41.34f, parent: tower.transform).transform;
        shooter.lowerTankerBomb = SideBomb();
        shooter.lowerTankerBombPosition = Make("lowerBombPosition", x: 94, y: 21.34f, parent: tower.transform).transform;
        Target<verticalDoubleTanks_js>(level, "upperverticalTanker", 50, 40, 10, 10);
        Target<verticalDoubleTanks_js>(level, "lowerverticalTanker", 80, 20, 10, 10);
        // Snowballs fly along the drop points' -x, which is turned to point down.
        var snow = Make("snowLauncher", x: 70, y: 56.4f);
        var launcher = snow.AddComponent<snowLauncher_js>();
        launcher.SnowBallBomb = SideBomb();
        launcher.FirstSnowBallPosition = Make("firstSnowBall", x: 65, y: 54, parent: snow.transform).transform;
        launcher.SecondSnowBallPosition = Make("secondSnowBall", x: 75, y: 54, parent: snow.transform).transform;
        // Euler(0, 0, 90) turns local x (1, 0, 0) onto world (0, 1, 0), so its own −x points
        // straight down.
        launcher.FirstSnowBallPosition.rotation = launcher.SecondSnowBallPosition.rotation = Quaternion.Euler(0, 0, 90);
        // The fireball has a 10 by 10 box at x 120, y 53.86, just under the top of the view.
        Make("fireball", "fireball", 120, 53.86f, 10, 10).AddComponent<spherePendulam_js>();
    }
}
