using System;
using UnityEngine;

[Serializable]
public class goldUtilization_js : MonoBehaviour
{
	[NonSerialized]
	public static int goldAvailability;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Runs every frame; gold 5 held over three frames adds 15.
		goldAvailability = sceneManager_js.gold + goldAvailability;
	}

	public virtual void Main()
	{
	}
}
