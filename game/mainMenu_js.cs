using System;
using UnityEngine;

[Serializable]
public class mainMenu_js : MonoBehaviour
{
	/// <summary>
	/// Gold banked from every run, and the best survival score; both outlive scene loads.
	/// </summary>
	[NonSerialized]
	public static int TotalGoldAvail;
	[NonSerialized]
	public static float HighestScore;
}
