/*
 * Flies the player's object in one level and handles what it touches. Holding any touch makes it
 * climb at playerSpeed, and releasing makes it sink at 15 units per second. Each frame its
 * position is clamped to a band around the camera view. A second touch fires a launcher missile
 * while the scene manager reports missiles left, with the static placeone flag and the reload
 * coroutine spacing shots apart. Trigger contacts run as coroutines: pickups credit the scene
 * manager, show a receiver effect and respawn the package above the view after a delay. Hazards
 * spawn explosion effects, wait, destroy tagged objects, add the level's gold to the menu total
 * and load the lose screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class PlayerScriptLVL03_js : MonoBehaviour
{
    
    /// <summary>
    /// Upward speed in units per second, used only while at least one touch is down.
    /// </summary>
    public float playerSpeed = 20f;
    
    public GameObject sceneManager;
    
    public Transform bombExplosion;
    
    public Transform bombExplosionPosition;
    
    public Transform missilesPackage;
    
    public Transform giftboxPackage;
    
    public Transform launcherMissile;
    
    public Transform launcherMissilePosition;
    
    public Transform vertialTankExplosion;
    
    public Transform UpperTankExplostionPosition;
    
    public Transform LowerTankExplostionPosition;
    
    public Transform missilePackageReceiver;
    
    /// <summary>
    /// Shared by every instance. It is true from a shot until reload clears it, and nothing else
    /// resets it.
    /// </summary>
    [NonSerialized]
    public static bool placeone;

    public Transform playerExplosionSound;
    
    public Transform enemyExplosionSound;
    
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Movement is scaled by frame time. At a deltaTime of 0.02 the player rises 0.4 units with
        // the default speed, or falls 0.3 units with no touch.
        if (Input.touchCount > 0) transform.Translate(0, playerSpeed * Time.deltaTime, 0); else transform.Translate(0, -(15 * Time.deltaTime), 0);
        // The player-to-camera x offset is passed as the viewport depth, and the left and right
        // bounds are read from the x of viewport points 0 and 1 at that depth.
        float cameraDistance = transform.position.x - Camera.main.transform.position.x;
        float leftB = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, cameraDistance)).x;
        float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
        Vector3 clampedX = transform.position;
        // The band is wider than the view: 48 units past the left bound and 40 past the right.
        // With bounds -30 and 30, x is held within -78..70.
        clampedX.x = Mathf.Clamp(transform.position.x, leftB - 48, rightB + 40);
        transform.position = clampedX;
        Vector3 clampedY = transform.position;
        // Height is held within 2..52, so a y of 55 becomes 52 and a y of -1 becomes 2.
        clampedY.y = Mathf.Clamp(transform.position.y, 2, 52);
        transform.position = clampedY;
        // A second finger fires a launcher while missiles are left, at most one per reload.
        if (Input.touchCount > 1 && !placeone && sceneManager_js.missiles > 0)
        {
            Instantiate(launcherMissile, launcherMissilePosition.position, launcherMissilePosition.rotation);
            ((sceneManager_js) sceneManager.GetComponent(typeof(sceneManager_js))).deleteMissiles();
            // The flag is set before the coroutine starts. Later frames with two touches skip
            // firing until reload clears it 0.3 seconds later.
            placeone = true;
            StartCoroutine(reload());
        }
    }

    /// <summary>
    /// Returning IEnumerator lets Unity run this handler as a coroutine, so each branch can wait.
    /// The tag checks are separate ifs, not else-ifs.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter( Collider other )
    {
        if (other.tag == "bomb")
        {
            Instantiate(playerExplosionSound, this.transform.position, this.transform.rotation);
            Destroy(other.gameObject);
            // The player explosion is added only when no object tagged playerfireclone exists, so
            // repeated hits don't stack effects. It is parented to the player so it moves with it.
            if (GameObject.FindWithTag("playerfireclone") == null)
            {
                Transform newBombObject = null;
                newBombObject = (Transform) Instantiate(bombExplosion, bombExplosionPosition.position, bombExplosion.rotation);
                newBombObject.transform.parent = this.transform;
            }

            // After 2 seconds the player and its effect and sound objects are removed. The level's
            // gold is added to the menu total before the lose screen loads.
            yield return new WaitForSeconds(2);
            Destroy(this.gameObject);
            Destroy(GameObject.FindWithTag("playerfireclone"));
            Destroy(GameObject.FindWithTag("playerSound"));
            mainMenu_js.TotalGoldAvail+= sceneManager_js.gold;
            Application.LoadLevel("scene_LoseScreen");
        }
        if (this.gameObject != null)
        {
            if (other.tag == "missiles")
            {
                ((sceneManager_js) sceneManager.GetComponent(typeof(sceneManager_js))).addMissiles();
                Instantiate(missilePackageReceiver, this.transform.position, this.transform.rotation);
                Destroy(other.gameObject);
                // The receiver effect is found by tag and removed after 2 seconds. A new package
                // appears 3 seconds later, 5 seconds after pickup.
                yield return new WaitForSeconds(2);
                Destroy(GameObject.FindWithTag("packagereceived"));
                yield return new WaitForSeconds(3);
                float cameraDistance = transform.position.x - Camera.main.transform.position.x;
                float leftB = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, cameraDistance)).x;
                float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
                // The respawn point is 70 units up, with x drawn between the left and right bounds
                // each shifted by 50. With bounds -30 and 30, x falls in 20..80.
                Instantiate(missilesPackage, new Vector3(UnityEngine.Random.Range(leftB + 50, rightB + 50), 70, 0), missilesPackage.rotation);
            }
            if (other.tag == "giftbox")
            {
                ((sceneManager_js) sceneManager.GetComponent(typeof(sceneManager_js))).giftBoxContent();
                Instantiate(missilePackageReceiver, this.transform.position, this.transform.rotation);
                Destroy(other.gameObject);
                // Besides the touched box, the first other object still tagged giftbox is
                // destroyed as well.
                Destroy(GameObject.FindWithTag("giftbox"));
                yield return new WaitForSeconds(2);
                Destroy(GameObject.FindWithTag("packagereceived"));
                // A gift box respawns 32 seconds after pickup, with the same shifted-bounds
                // placement as missile packages.
                yield return new WaitForSeconds(30);
                float boxCameraDistance = transform.position.x - Camera.main.transform.position.x;
                float leftBox = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, boxCameraDistance)).x;
                float rightBox = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, boxCameraDistance)).x;
                Instantiate(giftboxPackage, new Vector3(UnityEngine.Random.Range(leftBox + 50, rightBox + 50), 70, 0), giftboxPackage.rotation);
            }
        }

        if (other.tag == "roof")
        {
          Instantiate(playerExplosionSound, this.transform.position, this.transform.rotation);
            if (GameObject.FindWithTag("playerfireclone") == null)
            {
                Transform newRoofObject = null;
                newRoofObject = (Transform) Instantiate(bombExplosion, bombExplosionPosition.position, bombExplosion.rotation);
                newRoofObject.transform.parent = this.transform;
            }

            yield return new WaitForSeconds(2);
            // This branch destroys the object found by the Player tag, not this component's own
            // object.
            Destroy(GameObject.FindWithTag("Player"));
            Destroy(GameObject.FindWithTag("playerfireclone"));
            Destroy(GameObject.FindWithTag("playerSound"));
            mainMenu_js.TotalGoldAvail+= sceneManager_js.gold;
            Application.LoadLevel("scene_LoseScreen");
        }
        if (other.tag == "upperverticalTanker")
        {
          Instantiate(playerExplosionSound, this.transform.position, this.transform.rotation);
            if (GameObject.FindWithTag("playerfireclone") == null)
            {
                Transform newUpperVerticalTankerEnemyObject = null;
                newUpperVerticalTankerEnemyObject = (Transform) Instantiate(bombExplosion, bombExplosionPosition.position, bombExplosion.rotation);
                newUpperVerticalTankerEnemyObject.transform.parent = this.transform;
            }
    
            // The tanker explosion and its sound are added only when no enemyFireClone-tagged
            // object exists. The effect is parented to the tanker found by tag, so it follows that
            // tanker.
            if (GameObject.FindWithTag("enemyFireClone") == null)
            {
                Transform newUpperTankerEnemyObject = null;
                newUpperTankerEnemyObject = (Transform) Instantiate(vertialTankExplosion, UpperTankExplostionPosition.position, UpperTankExplostionPosition.rotation);
                newUpperTankerEnemyObject.transform.parent = GameObject.FindWithTag("upperverticalTanker").transform;
                Instantiate(enemyExplosionSound, UpperTankExplostionPosition.position, UpperTankExplostionPosition.rotation);
            }

            // Tanker crashes end sooner, after 1.5 seconds, and also remove the enemy sound
            // object.
            yield return new WaitForSeconds(1.5f);
            Destroy(GameObject.FindWithTag("Player"));
            Destroy(GameObject.FindWithTag("playerfireclone"));
            Destroy(GameObject.FindWithTag("playerSound"));
            Destroy(GameObject.FindWithTag("enemySound"));
            mainMenu_js.TotalGoldAvail+= sceneManager_js.gold;
            Application.LoadLevel("scene_LoseScreen");
        }
        // Mirrors the upper tanker branch, using the lower explosion position and the
        // lowerverticalTanker tag.
        if (other.tag == "lowerverticalTanker")
        {
          Instantiate(playerExplosionSound, this.transform.position, this.transform.rotation);
            if (GameObject.FindWithTag("playerfireclone") == null)
            {
                Transform newLowerVerticalTankerEnemyObject = null;
                newLowerVerticalTankerEnemyObject = (Transform) Instantiate(bombExplosion, bombExplosionPosition.position, bombExplosion.rotation);
                newLowerVerticalTankerEnemyObject.transform.parent = this.transform;
            }
    
            if (GameObject.FindWithTag("enemyFireClone") == null)
            {
                Transform newLowerTankerEnemyObject = null;
                newLowerTankerEnemyObject = (Transform) Instantiate(vertialTankExplosion, LowerTankExplostionPosition.position, LowerTankExplostionPosition.rotation);
                newLowerTankerEnemyObject.transform.parent = GameObject.FindWithTag("lowerverticalTanker").transform;
                Instantiate(enemyExplosionSound, LowerTankExplostionPosition.position, LowerTankExplostionPosition.rotation);
            }

            yield return new WaitForSeconds(1.5f);
            Destroy(GameObject.FindWithTag("Player"));
            Destroy(GameObject.FindWithTag("playerfireclone"));
            Destroy(GameObject.FindWithTag("playerSound"));
            Destroy(GameObject.FindWithTag("enemySound"));
            mainMenu_js.TotalGoldAvail+= sceneManager_js.gold;
            Application.LoadLevel("scene_LoseScreen");
        }

        if (other.tag == "fireball")
        {
          Instantiate(playerExplosionSound, this.transform.position, this.transform.rotation);
            if (GameObject.FindWithTag("playerfireclone") == null)
            {
                Transform newFireBallObject = null;
                newFireBallObject = (Transform) Instantiate(bombExplosion, bombExplosionPosition.position, bombExplosion.rotation);
                newFireBallObject.transform.parent = this.transform;
            }

            // This branch destroys only the player's fire and sound objects before adding gold and
            // loading the lose screen.
            yield return new WaitForSeconds(2);
            Destroy(GameObject.FindWithTag("playerfireclone"));
            Destroy(GameObject.FindWithTag("playerSound"));
            mainMenu_js.TotalGoldAvail+= sceneManager_js.gold;
            Application.LoadLevel("scene_LoseScreen");
        }
    }

    /// <summary>
    /// Clears placeone 0.3 seconds after a shot, so holding two touches fires about three missiles
    /// per second while missiles last.
    /// </summary>
    public virtual IEnumerator reload()
    {
        yield return new WaitForSeconds(0.3f);
        placeone = false;
    }

    public virtual void Main()
    {
    }
}
