/*
 * Keeps a snowball launcher ahead of the camera and drops snowball bombs from two spawn points as
 * the player gets close. Each frame, Update first moves the launcher forward if it has fallen
 * behind the view. It then checks each spawn point against its own distance threshold. After a
 * point fires, its coroutine clears that point's flag once waitTimer seconds have passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class snowLauncher_js : MonoBehaviour
{
	public Transform SnowBallBomb;
	public Transform FirstSnowBallPosition;
	public Transform SecondSnowBallPosition;
	/// <summary>
	/// This flag is static, so every launcher instance shares it. While it is true, no launcher
	/// fires from its first point.
	/// </summary>
	[NonSerialized]
	public static bool firstPlaceone;
	[NonSerialized]
	public static bool secondPlaceOne;
	public float waitTimer = 3f;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		float cameraDistance = transform.position.x - Camera.main.transform.position.x;
		float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
		GameObject playerObject;
		float playerDistance = 0;
		// Viewport x 1 is the right screen edge at the launcher's depth. Once the launcher is more
		// than 90 units left of that edge, it jumps to camera x plus a random integer from 100 to
		// 199, with fixed y and z.
		if (!(transform.position.x >= rightB - 90))
		{
			float resetpos = Camera.main.transform.position.x + UnityEngine.Random.Range(100, 200);
			transform.position = new Vector3(resetpos, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, 3.03f);
			transform.position = new Vector3(transform.position.x, 56.4f, transform.position.z);
		}
		playerObject = GameObject.FindWithTag("Player");
		// If no Player exists, playerDistance stays 0, which passes both range checks.
		if (playerObject != null)
		{
			playerDistance = Vector3.Distance(transform.position, playerObject.transform.position);
		}
		if (!(playerDistance >= 120) && !firstPlaceone)
		{
			UnityEngine.Object.Instantiate(SnowBallBomb, FirstSnowBallPosition.position, FirstSnowBallPosition.rotation);
			firstPlaceone = true;
			StartCoroutine(firstReload());
		}
		// This range is shorter than the first point's, so at a distance of 100 only the first
		// point fires.
		if (!(playerDistance >= 90) && !secondPlaceOne)
		{
			UnityEngine.Object.Instantiate(SnowBallBomb, SecondSnowBallPosition.position, SecondSnowBallPosition.rotation);
			secondPlaceOne = true;
			StartCoroutine(secondReload());
		}
	}
	
	public virtual IEnumerator firstReload()
	{
		yield return new WaitForSeconds(waitTimer);
		firstPlaceone = false;
	}
	
	public virtual IEnumerator secondReload()
	{
		yield return new WaitForSeconds(waitTimer);
		secondPlaceOne = false;
	}
	
	public virtual void Main()
	{
	}
}
