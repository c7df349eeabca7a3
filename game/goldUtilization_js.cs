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
		// Runs every frame: the banked total plus the run's gold.
		goldAvailability = sceneManager_js.gold + mainMenu_js.TotalGoldAvail;
	}

	public virtual void Main()
	{
	}
}
