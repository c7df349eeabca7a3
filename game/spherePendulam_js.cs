/*
 * Recycles a pendulum sphere. When it falls more than 90 units behind the camera's right edge, it
 * moves to camera x plus a random integer from 100 to 199, with z set to 0 and a fixed height.
 */
using System;
using UnityEngine;


[Serializable]
public class spherePendulam_js : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		float cameraDistance = transform.position.x - Camera.main.transform.position.x;
		float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
		if (!(transform.position.x >= rightB - 90))
		{
			float resetpos = Camera.main.transform.position.x + UnityEngine.Random.Range(100, 200);
			transform.position = new Vector3(resetpos, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, 0);
			transform.position = new Vector3(transform.position.x, 53.85732f, transform.position.z);
		}
	}
	
	public virtual void Main()
	{
	}
}
