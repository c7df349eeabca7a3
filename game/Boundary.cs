using System;
using UnityEngine;

// A Serializable class to hold the min and max bounds of something in 2D space
[Serializable]
public class Boundary
{
    /// <summary>
    /// Both corners start at the origin until set in the Inspector.
    /// </summary>
    public Vector2 min = Vector2.zero;
    public Vector2 max = Vector2.zero;
    public Boundary()
    {
    }
}
