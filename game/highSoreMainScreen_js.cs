/*
 * Shows mainMenu_js.HighestScore after a HIGH SCORE label once, on wake.
 */
using System;
using UnityEngine;

[Serializable]
public class highSoreMainScreen_js : MonoBehaviour
{
	public virtual void Awake (  )
	{
		guiText.text = "HIGH SCORE : " + mainMenu_js.HighestScore;
	}
	
	public virtual void Main (  )
	{
	}
}
