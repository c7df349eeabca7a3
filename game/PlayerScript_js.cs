/*
 * Moves a touch-controlled player: holding any touch makes it climb, releasing makes it sink, and
 * each frame its position is clamped to a band around the camera view and a fixed height range. A
 * second touch fires a launcher missile through sceneManager_js, and the static placeone flag with
 * the reload coroutine limits shots to one per 0.3 seconds. Trigger contacts run as a coroutine.
 * Missile and gift pickups call the scene manager, show a received effect and later respawn a
 * pickup above the view. Bombs, the roof, enemies and tanks play explosions, wait, remove the
 * player and its effects, add the run's gold to mainMenu_js.TotalGoldAvail and load the lose
 * screen.
 */
using System;
using System.Collections;
using UnityEngine;
 
[Serializable]
public class PlayerScript_js : MonoBehaviour {
	public float playerSpeed;
	public float MovementSpeed;
	/// <summary>
	/// Holds the sceneManager_js component that is fetched to spend missiles, add missiles and open
	/// gift boxes.
	/// </summary>
	public GameObject sceneManager;
	/// <summary>
	/// The fields below are prefabs and spawn points that are instantiated for explosions, sounds
	/// and pickups.
	/// </summary>
	public Transform fireExplosionPackage;
	public Transform ExplosionPosition;
	public Transform missilesPackage;
	public Transform giftboxPackage;
	public Transform launcherMissile;
	public Transform launcherMissilePosition;
	public Transform enemyExplosion;
	public Transform enemyExplostionPosition;
	public Transform TankerExplostionPosition;
	public Transform tankExplosion;
	public Transform tankExplostionPosition;
	public Transform missilePackageReceiver;
	public Transform playerExplosionSound;
	public Transform enemyExplosionSound;
	[NonSerialized]
	public static bool placeone;
	
	/// <summary>
	/// Sets 30 as the default speed; serialized Inspector values replace it after construction.
	/// </summary>
	public PlayerScript_js ()
	{
		this.playerSpeed = 30f;
		this.MovementSpeed = 30f;
	}
	
	public virtual void  Start ()
	{
		
	}
	
	public virtual void  Update ()
	{
		// The climb speed is playerSpeed (30 units/s by default), while the sink speed is fixed at
		// 15 units/s, both scaled by the frame time.
		if (Input.touchCount > 0)
		{
			this.transform.Translate(0, this.playerSpeed * Time.deltaTime, 0);
		}
		else
		{
			this.transform.Translate(0, - (15 * Time.deltaTime), 0);
		}
		// The x gap to the camera is passed as the depth for ViewportToWorldPoint, which turns
		// viewport x 0 and 1 into world-space left and right edges.
		float cameraDistance = this.transform.position.x - Camera.main.transform.position.x;
		float leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, cameraDistance)).x;
		float rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
		Vector3 clampedX = this.transform.position;
		// The allowed x range extends past the visible edges: with edges at 0 and 100, x stays
		// within -48 to 140.
		clampedX.x = Mathf.Clamp(this.transform.position.x, leftBorder - 48, rightBorder + 40);
		this.transform.position = clampedX;
		Vector3 clampedY = this.transform.position;
		// Height is clamped independently of the camera to the range 2 to 52.
		clampedY.y = Mathf.Clamp(this.transform.position.y, 2.0f, 52.0f);
		this.transform.position = clampedY;
		// A second finger fires a launcher while missiles are left, at most one per reload.
		if (Input.touchCount > 1 && placeone == false && sceneManager_js.missiles > 0)
		{
			Instantiate(this.launcherMissile, this.launcherMissilePosition.position, this.launcherMissilePosition.rotation);
			((sceneManager_js) this.sceneManager.GetComponent(typeof(sceneManager_js))).deleteMissiles();
			// The flag is set before the reload coroutine starts, so later frames with two touches
			// fire nothing until reload clears it.
			placeone = true;
			StartCoroutine(reload());
		}
	}
	
	/// <summary>
	/// Because this returns IEnumerator, Unity runs it as a coroutine, so each yield delays the
	/// rest of its branch without blocking Update.
	/// </summary>
	public virtual IEnumerator  OnTriggerEnter ( Collider other  )
	{
		if (other.tag == "bomb")
		{
			Destroy(other.gameObject);
			Instantiate (this.playerExplosionSound, this.transform.position, this.transform.rotation);
			// The fire effect is only spawned if no playerfireclone exists, and it is parented to
			// the player so it follows the player during the wait.
			if (GameObject.FindWithTag("playerfireclone") == null)
			{
				Transform newBombObject = null;
				newBombObject =  (Transform) Instantiate (this.fireExplosionPackage, this.ExplosionPosition.position, this.fireExplosionPackage.rotation);
				newBombObject.transform.parent = this.transform;
			
			}
			yield return new WaitForSeconds(2);		
			Destroy (this.gameObject);
			Destroy(GameObject.FindWithTag("playerfireclone"));
			Destroy(GameObject.FindWithTag("playerSound"));
			// The run's gold is banked into the menu total before the lose screen loads.
			mainMenu_js.TotalGoldAvail += sceneManager_js.gold;
			Application.LoadLevel("scene_LoseScreen");
		}
		if (this.gameObject != null)
		{
			if (other.tag == "missiles")
			{
				((sceneManager_js) this.sceneManager.GetComponent(typeof(sceneManager_js))).addMissiles();
				Instantiate(this.missilePackageReceiver, this.transform.position, this.transform.rotation);
				Destroy(other.gameObject);
				
				// The received effect is removed after 2 s, and a new missile package spawns 3 s
				// later, 5 s after pickup in total.
				yield return new WaitForSeconds(2);
				Destroy(GameObject.FindWithTag("packagereceived"));
				yield return new WaitForSeconds (3);
				float cameraDistance = this.transform.position.x - Camera.main.transform.position.x;
				float leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, cameraDistance)).x;
				float rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
				// The float Range overload picks x between leftBorder+50 and rightBorder+50
				// inclusive, at height 70 and depth 0.
				Instantiate(this.missilesPackage, new Vector3(UnityEngine.Random.Range(leftBorder + 50, rightBorder + 50),70,0), missilesPackage.rotation);
			}
			if (other.tag == "giftbox")
			{
				((sceneManager_js) this.sceneManager.GetComponent(typeof(sceneManager_js))).giftBoxContent();
				Instantiate(this.missilePackageReceiver, this.transform.position, this.transform.rotation);
				Destroy(other.gameObject);
				Destroy(GameObject.FindWithTag("giftbox"));
				yield return new WaitForSeconds(2);
				Destroy(GameObject.FindWithTag("packagereceived"));
				// The replacement gift box appears 30 s after its received effect is removed, 32 s
				// after pickup in total.
				yield return new WaitForSeconds (30);
				float boxCameraDistance = this.transform.position.x - Camera.main.transform.position.x;
				float leftBox = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, boxCameraDistance)).x;
				float rightBox = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, boxCameraDistance)).x;
				Instantiate(this.giftboxPackage, new Vector3(UnityEngine.Random.Range(leftBox +50, rightBox + 50),70,0), giftboxPackage.rotation);
			}
		}
		if (other.tag == "roof")
		{
			Instantiate (this.playerExplosionSound, this.transform.position, this.transform.rotation);
			if (GameObject.FindWithTag("playerfireclone") == null)
			{
				Transform newRoofObject = null;
				newRoofObject =  (Transform) Instantiate (this.fireExplosionPackage, this.ExplosionPosition.position, this.fireExplosionPackage.rotation);
				newRoofObject.transform.parent = this.transform;
			
			}
			yield return new WaitForSeconds(2);
			Destroy(GameObject.FindWithTag("Player"));
			Destroy(GameObject.FindWithTag("playerfireclone"));
			Destroy(GameObject.FindWithTag("playerSound"));
			mainMenu_js.TotalGoldAvail += sceneManager_js.gold;
			Application.LoadLevel("scene_LoseScreen");
		
		}
		if (other.tag == "enemy")
		{
			Instantiate (this.playerExplosionSound, this.transform.position, this.transform.rotation);
			if (GameObject.FindWithTag("playerfireclone") == null)
			{
				Transform newEnemyObject = null;
				newEnemyObject =  (Transform) Instantiate (this.fireExplosionPackage, this.ExplosionPosition.position, this.fireExplosionPackage.rotation);
				newEnemyObject.transform.parent = this.transform;
			
			}
			if (GameObject.FindWithTag("enemyFireClone") == null)
			{
				Instantiate(this.enemyExplosion, this.enemyExplostionPosition.position, this.enemyExplostionPosition.rotation);
				Instantiate(this.enemyExplosionSound, this.enemyExplostionPosition.position, this.enemyExplostionPosition.rotation);
				
			
			}
			yield return new WaitForSeconds(1);
			Destroy(GameObject.FindWithTag("enemyFireClone"));
			// The depth for the edge lookup comes from the first object tagged enemy rather than
			// from the player.
			float enemyCameraDistance = GameObject.FindWithTag("enemy").transform.position.x - Camera.main.transform.position.x;
			float rightDistance = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, enemyCameraDistance)).x;
			Vector3 enemyPositionX = this.transform.position;
			// The player is moved 70 units past the right edge of the view, at depth 0.
			enemyPositionX.x = rightDistance + 70;
			this.transform.position = enemyPositionX;
			Vector3 enemyPositionZ = this.transform.position;
			enemyPositionZ.z = 0;
			this.transform.position = enemyPositionZ;
			Vector3 enemyPositionY = this.transform.position;
			// This is the int overload of Random.Range, so y is a whole number from 12 to 49.
			enemyPositionY.y = UnityEngine.Random.Range(12,50);
			this.transform.position = enemyPositionY;
			yield return new WaitForSeconds(1);
			Destroy(GameObject.FindWithTag("Player"));
			Destroy(GameObject.FindWithTag("playerfireclone")); 
			Destroy(GameObject.FindWithTag("playerSound")); 
			Destroy(GameObject.FindWithTag("enemySound")); 
			mainMenu_js.TotalGoldAvail += sceneManager_js.gold;
			Application.LoadLevel("scene_LoseScreen");
		
		}
		if (other.tag == "enemyTank")
		{
			Instantiate (this.playerExplosionSound, this.transform.position, this.transform.rotation);
			if (GameObject.FindWithTag("playerfireclone") == null)
			{
				Transform newTankObject = null;
				newTankObject =  (Transform) Instantiate (this.fireExplosionPackage, this.ExplosionPosition.position, this.fireExplosionPackage.rotation);
				newTankObject.transform.parent = this.transform;
			
			}
			Instantiate(this.tankExplosion, tankExplostionPosition.position, tankExplostionPosition.rotation);
			Instantiate(this.enemyExplosionSound, tankExplostionPosition.position, tankExplostionPosition.rotation);
			yield return new WaitForSeconds(2);
			Destroy(GameObject.FindWithTag("enemyFireClone"));
			Vector3 tankPositionX = this.transform.position;
			// The int overload adds 100 to 199 to the camera's x; y is then fixed at 8.76.
			tankPositionX.x = Camera.main.transform.position.x + UnityEngine.Random.Range(100,200);
			this.transform.position = tankPositionX;
			Vector3 tankPositionZ = this.transform.position;
			tankPositionZ.z = 0;
			this.transform.position = tankPositionZ;
			Vector3 tankPositionY = this.transform.position;
			tankPositionY.y = 8.76f;
			this.transform.position = tankPositionY;
			Destroy(GameObject.FindWithTag("playerSound"));
			Destroy(GameObject.FindWithTag("Player"));
			Destroy(GameObject.FindWithTag("playerfireclone")); 
			Destroy(GameObject.FindWithTag("enemySound")); 
			mainMenu_js.TotalGoldAvail += sceneManager_js.gold;
			Application.LoadLevel("scene_LoseScreen");
		}
	}
	
	/// <summary>
	/// Waits 0.3 s and then clears placeone, which re-enables launcher fire in Update.
	/// </summary>
	public virtual IEnumerator reload ()
	{
		yield return new WaitForSeconds(0.3f);
		placeone = false;
	}
}
