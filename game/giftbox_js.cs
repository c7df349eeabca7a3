/*
 * Each frame, moves the object down along its own axis at giftBoxSpeed units per second, 15 by
 * default.
 */
using System;
using UnityEngine;

[Serializable]
public class giftbox_js : MonoBehaviour
{
	public float giftBoxSpeed;

	public giftbox_js()
	{
		giftBoxSpeed = 15f;
	}
	
	public virtual void Start (  )
	{
	}
	
	public virtual void Update (  )
	{
		transform.Translate(Vector3.down * Time.deltaTime * giftBoxSpeed);
	}
	
	public virtual void Main (  )
	{
	}
}
