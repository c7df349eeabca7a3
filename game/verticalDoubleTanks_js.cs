/*
 * Handles a tank being hit by a "launcher"-tagged object while a Player exists. It destroys the
 * projectile, plays an explosion sound and effect, and awards bonus gold through the scene
 * manager's sceneManager_js. OnTriggerEnter runs as a coroutine, so after a two-second wait it
 * removes one enemy fire clone and one enemy sound and moves the tank ahead of the camera.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class verticalDoubleTanks_js : MonoBehaviour
{
	public GameObject sceneManager;
	public Transform tankExplosion;
	public Transform tankExplostionPosition;
	public Transform enemyExplosionSound;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual IEnumerator OnTriggerEnter ( Collider other  )
	{
		if (GameObject.FindWithTag("Player") != null && other.tag == "launcher")
		{
			UnityEngine.Object.Destroy(other.gameObject);
			UnityEngine.Object.Instantiate(enemyExplosionSound, tankExplostionPosition.position, tankExplostionPosition.rotation);
			Transform newExplosionObject = null;
			newExplosionObject = (UnityEngine.Transform) UnityEngine.Object.Instantiate(tankExplosion, tankExplostionPosition.position, tankExplostionPosition.rotation);
			// Parenting the explosion to the tank makes the explosion move with the tank when the
			// tank is repositioned.
			newExplosionObject.transform.parent = transform;
			((sceneManager_js) sceneManager.GetComponent(typeof(sceneManager_js))).addBonusGoldPlus();
			yield return new WaitForSeconds(2);
			// FindWithTag returns a single object, so only one match per tag is removed.
			UnityEngine.Object.Destroy(GameObject.FindWithTag("enemyFireClone"));
			UnityEngine.Object.Destroy(GameObject.FindWithTag("enemySound"));
			float resetpos = Camera.main.transform.position.x + UnityEngine.Random.Range(100, 200);
			transform.position = new Vector3(resetpos, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, -1.169231E-07f);
			transform.position = new Vector3(transform.position.x, 31.34116f, transform.position.z);
		}
	}
	
	public virtual void Main()
	{
	}
}
