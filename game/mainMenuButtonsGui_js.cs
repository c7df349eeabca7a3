/*
 * Holds only empty Start, Update and Main methods and does nothing at runtime.
 */
using System;
using UnityEngine;

[Serializable]
public class mainMenuButtonsGui_js : MonoBehaviour
{
	public virtual void Start (  )
	{
	}
	
	public virtual void Update (  )
	{
	}
	
	public virtual void Main (  )
	{
	}
}
