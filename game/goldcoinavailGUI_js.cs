/*
 * Writes mainMenu_js.TotalGoldAvail into the attached GUIText once, on wake.
 */
using System;
using UnityEngine;

[Serializable]
public class goldcoinavailGUI_js : MonoBehaviour
{
	public virtual void Awake (  )
	{
		guiText.text = string.Empty + mainMenu_js.TotalGoldAvail;
	}
	
	public virtual void Main (  )
	{
	}
}
