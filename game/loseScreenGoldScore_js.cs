/*
 * Shows sceneManager_js.gold with a survival score label once, on wake.
 */
using System;
using UnityEngine;

[Serializable]
public class loseScreenGoldScore_js : MonoBehaviour
{
	public virtual void Awake (  )
	{
		guiText.text = "SURVIVAL SCORE : " + sceneManager_js.gold;
	}
	
	public virtual void Main (  )
	{
	}
}
