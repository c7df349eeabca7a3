using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class screenLoad01_js : MonoBehaviour
{
	/// <summary>
	/// Set by the level select and the lose screen before they load this screen.
	/// </summary>
	[NonSerialized]
	public static string loadLevel;
	[NonSerialized]
	public static int gameCounter = 3;

	// Counts gameCounter down once a second on this GUIText, then loads loadLevel.
	public virtual IEnumerator Start ()
	{
		while (gameCounter > 0)
		{
			guiText.text = string.Empty + gameCounter;
			yield return new WaitForSeconds(1);
			gameCounter--;
		}
		Application.LoadLevel(loadLevel);
	}
}
