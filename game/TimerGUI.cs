using System;
using UnityEngine;

[Serializable]
public class TimerGUI : TextureGUI
{
	public Texture textureLEnd = null;
	public Vector2 offsetLEnd;
	public Texture textureCenter = null;
	public Vector2 offsetCenter;
	public Texture textureREnd = null;
	public Vector2 offsetREnd;
	public float timerPerct = 1f;
	public float desiredWidth = 403f;
	public virtual void setTime(float newTime)
	{
		timerPerct = newTime;
	}
}
