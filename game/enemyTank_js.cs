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
	[NonSerialized]
	public static bool placeone;
	public Transform TankerBomb;
	public Transform TankerBombPosition;
	[NonSerialized]
	public static float waitTimer = 2f;

	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// Right edge of the viewport, measured at this tank's own distance from the camera.
		float asdf111 = transform.position.x - Camera.main.transform.position.x;
		float asdf112 = Camera.main.ViewportToWorldPoint((new Vector3(1, 0, asdf111))).x;
		float enemyDist0011 = 0;
		// Once the tank is more than 70 units left of that edge, it jumps 100–199 units ahead of
		// the camera (integer Range excludes 200) at z 0, y 8.76.
		if ((transform.position.x < (asdf112 - 70)))
		{
			float randomPoint111 = Camera.main.transform.position.x + UnityEngine.Random.Range(100, 200);
			Vector3 asdf1111 = transform.position;
			asdf1111.x = randomPoint111;
			transform.position = asdf1111;
			int h = 0;
			Vector3 asdf11111 = transform.position;
			asdf11111.z = h;
			transform.position = asdf11111;
			float f111111 = 8.76f;
			Vector3 vccc = transform.position;
			vccc.y = f111111;
			transform.position = vccc;
		}
		GameObject player;
		player = GameObject.FindWithTag("Player");
		if (player != null)
		{
			enemyDist0011 = Vector3.Distance(transform.position, player.transform.position);
		}
		// If no Player is found the distance stays 0, which counts as in range.
		if (enemyDist0011 < 120)
		{
			// placeone is static, so all enemy tanks share one bomb slot; reload frees it after
			// waitTimer (2 s).
			if(placeone == false)
			{
				Instantiate(TankerBomb, TankerBombPosition.position, TankerBombPosition.rotation);
				placeone = true;
				StartCoroutine(	reload());
			}
			
		}
		
	}
	
	/// <summary>
	/// Runs as a coroutine, so the 2 s wait below does not block other updates. Hits are ignored
	/// once no Player exists.
	/// </summary>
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
				// The explosion stays visible for 2 s before the tank is moved.
				yield return new WaitForSeconds(2);
				// FindWithTag returns one object, so only one clone per tag is removed.
				Destroy(GameObject.FindWithTag("enemyFireClone"));
				Destroy(GameObject.FindWithTag("enemySound"));
				float cameraDistance11111 = transform.position.x - Camera.main.transform.position.x;
				float rightB0011111 = Camera.main.ViewportToWorldPoint((new Vector3(1, 0, cameraDistance11111))).x;
				float randomPoint09099;
				Vector3 asdf02211;
				Vector3 asdf0334111;
				int j0012211;
				Vector3 lo009221;
				float lx009221;
				randomPoint09099 = Camera.main.transform.position.x + UnityEngine.Random.Range(100, 200);
				asdf02211 = transform.position;
				asdf02211.x = randomPoint09099;
				transform.position = asdf02211;
				j0012211 = 0;
				asdf0334111 = transform.position;
				asdf0334111.z = j0012211;
				transform.position = asdf0334111;
				lx009221 = 8.76f;
				lo009221 = transform.position;
				lo009221.y = lx009221;
				transform.position = lo009221;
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
