/*
 * Shows 0 in the attached GUIText when the object wakes.
 */
using System;
using UnityEngine;

[Serializable]
public class goldGui_js : MonoBehaviour
{
	public virtual void Awake (  )
	{
		guiText.text = string.Empty + 0;
	}
	
	public virtual void Main (  )
	{
	}
}
