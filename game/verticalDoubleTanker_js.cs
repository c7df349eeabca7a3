/*
 * Keeps a double tanker ahead of the camera and spawns an upper and a lower bomb together when the
 * player comes within 120 units. Update moves the tanker forward before it checks whether to fire.
 * The reload coroutine allows firing again after waitTimer seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class verticalDoubleTanker_js : MonoBehaviour
{
	public Transform UpperTankerBomb;
	public Transform UpperTankerBombPosition;
	public Transform lowerTankerBomb;
	public Transform lowerTankerBombPosition;
	/// <summary>
	/// Both fields are static, so every tanker instance shares the firing flag and the cooldown
	/// length.
	/// </summary>
	[NonSerialized]
	public static bool placeone;
	[NonSerialized]
	public static float waitTimer = 3f;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		float cameraDistance = transform.position.x - Camera.main.transform.position.x;
		float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
		GameObject playerObject;
		float playerDistance = 0;
		// This tanker uses a 70-unit margin behind the right edge. When it moves, its new x is
		// camera x plus a random integer from 100 to 199.
		if (!(transform.position.x >= rightB - 70))
		{
			float resetpos = Camera.main.transform.position.x + UnityEngine.Random.Range(100, 200);
			transform.position = new Vector3(resetpos, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, -1.169231E-07f);
			transform.position = new Vector3(transform.position.x, 31.34116f, transform.position.z);
		}
		playerObject = GameObject.FindWithTag("Player");
		if (playerObject != null)
		{
			playerDistance = Vector3.Distance(transform.position, playerObject.transform.position);
		}
		// If no Player exists, the distance stays 0, so bombs spawn whenever placeone is false.
		if (!(playerDistance >= 120) && !placeone)
		{
			UnityEngine.Object.Instantiate(UpperTankerBomb, UpperTankerBombPosition.position, UpperTankerBombPosition.rotation);
			UnityEngine.Object.Instantiate(lowerTankerBomb, lowerTankerBombPosition.position, lowerTankerBombPosition.rotation);
			placeone = true;
			StartCoroutine(reload());
		}
	}
	
	public virtual IEnumerator reload()
	{
		yield return new WaitForSeconds(waitTimer);
		placeone = false;
	}
	
	public virtual void Main()
	{
	}
}
