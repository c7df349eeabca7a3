// The start: does the engine's part on the stand-in of stubs/. It registers the scene builders,
// loads MainMenu and runs frames of 1/60 s with the commands read from standard input:
// touch N, click X Y, wait S, show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Scenes.Register();
Application.LoadLevel("MainMenu");
// Application.LoadLevel only records the name, so the 0 s frame builds MainMenu at its end, and
// the 1/60 s frame sends Awake and Start to its objects and runs their first Update.
Engine.Frame(0);
Engine.Frame(1 / 60f);
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A blank line has no first word, so null falls through to the default branch and is reported
    // as unknown.
    switch (words.FirstOrDefault())
    {
        case "touch":
            // The count stays set until the next touch command, so it applies to every later
            // frame.
            Input.touchCount = int.Parse(words[1]);
            break;
        case "click":
            // Engine clears the click after the next frame's OnGUI, so the click acts only once a
            // wait runs at least one frame.
            Engine.click = new Vector2(Number(words[1]), Number(words[2]));
            break;
        case "wait":
            // Seconds are rounded to whole frames: wait 0.5 runs 30 frames, and wait 0.005 rounds
            // 0.3 down to none.
            for (var frames = Math.Round(Number(words[1]) * 60); frames > 0; frames--) Engine.Frame(1 / 60f);
            break;
        case "show":
            Show();
            break;
        default:
            Console.WriteLine("unknown command: " + line);
            break;
    }
}

static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

static void Show()
{
    Console.WriteLine("scene: " + Application.loadedLevelName);
    foreach (var shown in Engine.Live.Where(g => g.guiText != null)) Console.WriteLine("  " + shown.name + ": " + shown.guiText.text);
    var player = GameObject.FindWithTag("Player");
    if (player != null) Console.WriteLine("  player at " + player.transform.position);
    var helicopter = GameObject.FindWithTag("enemy");
    if (helicopter != null) Console.WriteLine("  helicopter at " + helicopter.transform.position);
    Console.WriteLine("  banner: " + (InMobiAndroid.banner ?? "none"));
    Console.WriteLine(FormattableString.Invariant($"  gold {sceneManager_js.gold}, missiles {sceneManager_js.missiles}, game time {sceneManager_js.gameTime}"));
    Console.WriteLine(FormattableString.Invariant($"  gold available {mainMenu_js.TotalGoldAvail}, high score {mainMenu_js.HighestScore}"));
    Console.WriteLine($"  level 2 locked {levelSelector_js.Level2Locked}, level 3 locked {levelSelector_js.Level3Locked}");
}
