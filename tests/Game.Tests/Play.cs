// Drives the start's scene builders and the stand-in's frames, as the start does.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected static readonly StringWriter Output = new StringWriter();

    static Play()
    {
        Scenes.Register();
        Console.SetOut(Output);
    }

    // Loads the scene and runs its first frame; no enemy has a bomb ready unless a test frees it.
    protected static void Load(string scene)
    {
        Input.touchCount = 0;
        PlayerScript_js.placeone = PlayerScriptLVL02_js.placeone = PlayerScriptLVL03_js.placeone = false;
        enemyTank_js.placeone = verticalTank_js.placeone = verticalDoubleTanker_js.placeone = true;
        snowLauncher_js.firstPlaceone = snowLauncher_js.secondPlaceOne = mainCamera_js.placeonegift = true;
        sceneManager_js.missiles = 3;
        Application.LoadLevel(scene);
        Engine.Frame(0);
        Engine.Frame(0);
        Output.GetStringBuilder().Clear();
    }

    protected static void Run(float seconds)
    {
        for (var frames = Math.Round(seconds * 60); frames > 0; frames--) Engine.Frame(1 / 60f);
    }

    protected static void Click(float x, float y)
    {
        Engine.click = new Vector2(x, y);
        Run(1 / 60f);
    }

    protected static string Scene => Application.loadedLevelName;
    protected static string Text(string name) => GameObject.Find(name).guiText.text;
    protected static Transform Get(string tag) => GameObject.FindWithTag(tag)?.transform;
    protected static Transform Player => Get("Player");
    protected static float CameraX => Camera.main.transform.position.x;
    protected static int Count(string tag) => System.Linq.Enumerable.Count(Engine.Live, g => g.tag == tag);

    // Places the tagged object at x from the camera and at height y.
    protected static Transform Put(string tag, float x, float y)
    {
        var thing = Get(tag);
        thing.position = new Vector3(CameraX + x, y, 0);
        return thing;
    }
}
