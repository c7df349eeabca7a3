/*
 * Shows the lose screen. Start may raise the high score, and each frame the run's time is written
 * to the object named Score_GUI. The screen has a main menu button and a restart button.
 */
using System;
using UnityEngine;

[Serializable]
public class loseScreen_js : MonoBehaviour
{
	public Vector2 newGamePosition;
	public float newGameWidth;
	public float newGameHeight;
	public Vector2 quitPosition;
	public float quitWidth;
	public float quitHeight;
	public GUIStyle mainMenuButtonStyle;
	public GUIStyle restartButtonStyle;

	public loseScreen_js()
	{
		newGameWidth = 190f;
		newGameHeight = 57f;
		quitWidth = 190f;
		quitHeight = 57f;
	}
	
	public virtual void Start (  )
	{
		// The survival score of this run becomes the high score when it is higher.
		if (sceneManager_js.gameTime > mainMenu_js.HighestScore)
		{
			mainMenu_js.HighestScore = sceneManager_js.gameTime;
		}
	}
	
	public virtual void Update (  )
	{
		// GameObject.Find runs every frame. If no object named Score_GUI exists, it returns null
		// and this line throws.
		GameObject.Find("Score_GUI").guiText.text = "SURVIVAL SCORE : " + sceneManager_js.gameTime;
	}
	
	public virtual void OnGUI (  )
	{
		if (GUI.Button(new Rect(newGamePosition.x, newGamePosition.y, newGameWidth, newGameHeight), string.Empty, mainMenuButtonStyle))
		{
			Application.LoadLevel("MainMenu");
		}
		// Although named quit, these fields place the restart button. Restart leaves
		// screenLoad01_js.loadLevel as last set, so the loading scene gets the previous level
		// name.
		if (GUI.Button(new Rect(quitPosition.x, quitPosition.y, quitWidth, quitHeight), string.Empty, restartButtonStyle))
		{
			screenLoad01_js.gameCounter = 3;
			Application.LoadLevel("Scene_screenLoad");
		}
	}
	
	public virtual void Main (  )
	{
	}
}
