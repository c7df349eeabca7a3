/*
 * Keeps an enemy tank just ahead of the scrolling camera and has it drop bombs near the player.
 * When hit by a "launcher" collider it explodes and awards gold through sceneManager_js. Two
 * seconds after the hit it moves back ahead of the camera. Bomb drops are limited by a static flag
 * that reload clears after waitTimer seconds.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class enemyTank_js : MonoBehaviour
{
	public GameObject sceneManager;
	public Transform tankExplosion;
	public Transform tankExplostionPosition;
	public Transform enemyExplosionSound;
	/// <summary>
	/// Static, so one flag is shared by every enemyTank_js; while it is true, no tank drops a bomb.
	/// </summary>
	[NonSerialized]
	public static bool placeone;
	public Transform TankerBomb;
	public Transform TankerBombPosition;
	/// <summary>
	/// Static and shared. reload reads it when it starts, so a change only affects later waits.
	/// </summary>
	[NonSerialized]
	public static float waitTimer = 2f;

	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// The x gap to the camera is used as the viewport depth, and rightB is the world x of the
		// right screen edge at that depth.
		float cameraDistance = transform.position.x - Camera.main.transform.position.x;
		float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
		float playerDistance = 0;
		// The int overload of Random.Range excludes 200, so with the camera at x 300 the tank
		// lands at x 400 to 499, y 8.76, z 0.
		if (transform.position.x < rightB - 70)
		{
			Vector3 positionX = transform.position;
			positionX.x = Camera.main.transform.position.x + UnityEngine.Random.Range(100, 200);
			transform.position = positionX;
			Vector3 positionZ = transform.position;
			positionZ.z = 0;
			transform.position = positionZ;
			Vector3 positionY = transform.position;
			positionY.y = 8.76f;
			transform.position = positionY;
		}
		GameObject player;
		player = GameObject.FindWithTag("Player");
		if (player != null)
		{
			playerDistance = Vector3.Distance(transform.position, player.transform.position);
		}
		// If no Player is found, the distance stays 0 and this test passes.
		if (playerDistance < 120)
		{
			if(placeone == false)
			{
				Instantiate(TankerBomb, TankerBombPosition.position, TankerBombPosition.rotation);
				placeone = true;
				StartCoroutine(	reload());
			}
			
		}
		
	}
	
	public virtual IEnumerator OnTriggerEnter ( Collider other  )
	{
		if (GameObject.FindWithTag("Player") != null)
		{
			if (other.tag == "launcher")
			{
				Destroy(other.gameObject);
				Instantiate(tankExplosion, tankExplostionPosition.position, tankExplostionPosition.rotation);
				Instantiate(enemyExplosionSound, tankExplostionPosition.position, tankExplostionPosition.rotation);
				
				((sceneManager_js) sceneManager.GetComponent(typeof(sceneManager_js))).addBonusGold();
				// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so it can wait here.
				// FindWithTag returns one object, so each Destroy removes at most one fire or
				// sound object.
				yield return new WaitForSeconds(2);
				Destroy(GameObject.FindWithTag("enemyFireClone"));
				Destroy(GameObject.FindWithTag("enemySound"));
				Vector3 positionX = transform.position;
				positionX.x = Camera.main.transform.position.x + UnityEngine.Random.Range(100, 200);
				transform.position = positionX;
				Vector3 positionZ = transform.position;
				positionZ.z = 0;
				transform.position = positionZ;
				Vector3 positionY = transform.position;
				positionY.y = 8.76f;
				transform.position = positionY;
			}
		}
	}
	
	public virtual IEnumerator reload (  )
	{
		
		yield return new WaitForSeconds(waitTimer);
		placeone = false;
		yield break;
	}
	
	public virtual void Main (  )
	{
	}
}
