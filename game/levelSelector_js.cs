/*
 * Draws the three level buttons. Level one is always playable, while levels two and three show a
 * locked style until their static flags are cleared. A playable button stores the scene to play in
 * screenLoad01_js and the scene that follows in mainCamera_js, sets the game counter to 3, and
 * opens the loading scene. mainCamera_js clears the lock flags and records them in PlayerPrefs
 * when a run ends.
 */
using System;
using UnityEngine;

[Serializable]
public class levelSelector_js : MonoBehaviour
{
	public float newGameWidth;
	public float newGameHeight;
	public Vector2 LevelOnePosition;
	public float LevelOneWidth;
	public float LevelOneHeight;
	public Vector2 LevelTwoPosition;
	public float LevelTwoWidth;
	public float LevelTwoHeight;
	public Vector2 LevelThreePosition;
	public float LevelThreeWidth;
	public float LevelThreeHeight;
	public GUIStyle LevelOneButtonStyle;
	public GUIStyle LevelTwoButtonStyle;
	public GUIStyle LevelThreeButtonStyle;
	public GUIStyle Level2LockedStyle;
	public GUIStyle Level3LockedStyle;
	[NonSerialized]
	public static bool Level2Locked = true;
	[NonSerialized]
	public static bool Level3Locked = true;

	/// <summary>
	/// Every button defaults to 190 by 190. Values saved in the Inspector replace these defaults.
	/// </summary>
	public levelSelector_js()
	{
		newGameWidth = 190f;
		newGameHeight = 190f;
		LevelOneWidth = 190f;
		LevelOneHeight = 190f;
		LevelTwoWidth = 190f;
		LevelTwoHeight = 190f;
		LevelThreeWidth = 190f;
		LevelThreeHeight = 190f;
	}
	
	public virtual void Start (  )
	{
	}
	
	public virtual void Update (  )
	{
	}
	
	public virtual void OnGUI (  )
	{
		// GUI.Button returns true only in the frame of the click. The button uses its style's look
		// with no label.
		if (GUI.Button(new Rect(LevelOnePosition.x, LevelOnePosition.y, LevelOneWidth, LevelOneHeight), string.Empty, LevelOneButtonStyle))
		{
			// mainCamera_js unlocks level two when its loadLevel equals "scene_Level02", so this
			// pairing is what unlocks the next level.
			screenLoad01_js.loadLevel = "scene_Level01";
			mainCamera_js.loadLevel = "scene_Level02";
			screenLoad01_js.gameCounter = 3;
			Application.LoadLevel("Scene_screenLoad");
		}
		// The paired checks on one flag draw exactly one of two buttons in the same rectangle. The
		// locked one only prints a hint.
		if(Level2Locked == true){
			if (GUI.Button(new Rect(LevelTwoPosition.x, LevelTwoPosition.y, LevelTwoWidth, LevelTwoHeight), string.Empty, Level2LockedStyle))
			{
				print("Finish Level 01 to Unlock!");
			}
		}
		if (Level2Locked == false)
		{
			if (GUI.Button(new Rect(LevelTwoPosition.x, LevelTwoPosition.y, LevelTwoWidth, LevelTwoHeight), string.Empty, LevelTwoButtonStyle))
			{
				screenLoad01_js.loadLevel = "scene_Level02";
				mainCamera_js.loadLevel = "scene_Level03";
				screenLoad01_js.gameCounter = 3;
				Application.LoadLevel("Scene_screenLoad");
			}
		}
		if(Level3Locked == true){
			if (GUI.Button(new Rect(LevelThreePosition.x, LevelThreePosition.y, LevelThreeWidth, LevelThreeHeight), string.Empty, Level3LockedStyle))
			{
				print("Finish Level 02 to Unlock!");
			}
		}
		if (Level3Locked == false)
		{
			if (GUI.Button(new Rect(LevelThreePosition.x, LevelThreePosition.y, LevelThreeWidth, LevelThreeHeight), string.Empty, LevelThreeButtonStyle))
			{
				// Level three loads its scene directly and names MainMenu for the loading screen.
				// It leaves mainCamera_js.loadLevel at whatever value it last held.
				screenLoad01_js.loadLevel = "MainMenu";
				screenLoad01_js.gameCounter = 3;
				Application.LoadLevel("scene_Level03");
			}
		}
	}
	
	public virtual void Main (  )
	{
	}
}
