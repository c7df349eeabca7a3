/*
 * Drives the player object with touch input and handles its collisions. Any touch makes it rise
 * and no touch lets it sink. Its position is then clamped to a margin around the camera's view
 * horizontally and to a fixed height band. A second finger fires launcher missiles through
 * sceneManager_js, throttled by the static placeone flag that reload clears. Trigger hits run as a
 * coroutine: pickups notify sceneManager_js and respawn later, while hazards play an explosion,
 * wait, clean up tagged objects, bank the level's gold into mainMenu_js.TotalGoldAvail and load
 * the lose screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerScriptLVL02_js : MonoBehaviour
{
    public float playerSpeed;
    public GameObject sceneManager;
    public Transform playerExplosion;
    public Transform PlayerExplosionPosition;
    public Transform missilesPackage;
    public Transform giftboxPackage;
    public Transform launcherMissile;
    public Transform launcherMissilePosition;
    public Transform verticalTankerExplostionPosition;
    public Transform enemyTankExplosion;
    public Transform enemyTankExplostionPosition;
    public Transform missilePackageReceiver;
    [System.NonSerialized]
    public static bool placeone;
    public Transform playerExplosionSound;
    public Transform enemyExplosionSound;

    /// <summary>
    /// Unity applies serialized Inspector values after construction, so an Inspector value for
    /// playerSpeed replaces this default of 20.
    /// </summary>
    public PlayerScriptLVL02_js()
    {
        playerSpeed=20f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Touching climbs at playerSpeed units per second along the local y axis; with no touch it
        // sinks at a fixed 15 units per second. At 60 fps and speed 20 that is about 0.33 units
        // per frame up, or 0.25 down.
        if (Input.touchCount > 0)
        {
            transform.Translate(0, playerSpeed * Time.deltaTime, 0);
        }
        else
        {
            transform.Translate(0, -(15 * Time.deltaTime), 0);
        }
        // The player's x offset from the camera is used as the viewport depth, and viewport x 0
        // and 1 give the world-space left and right edges at that depth.
        var cameraDistance=transform.position.x-Camera.main.transform.position.x;
        var leftBound=Camera.main.ViewportToWorldPoint(new Vector3(0, 0, cameraDistance)).x;
        var rightBound=Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
        // The margins are uneven: with leftBound 10 and rightBound 110, x is held between -38 and
        // 150.
        transform.position=new Vector3(Mathf.Clamp(transform.position.x, leftBound-48, rightBound+40), transform.position.y, transform.position.z);
        // Height is clamped independently of the camera, so y 55 becomes 52 and y 0 becomes 2.
        transform.position=new Vector3(transform.position.x, Mathf.Clamp(transform.position.y, 2, 52), transform.position.z);
        // A second finger fires a launcher while missiles are left, at most one per reload.
        if (Input.touchCount > 1 && placeone == false && sceneManager_js.missiles > 0)
        {
            Instantiate(launcherMissile, launcherMissilePosition.position, launcherMissilePosition.rotation);
            ((sceneManager_js)sceneManager.GetComponent(typeof(sceneManager_js))).deleteMissiles();
            // Setting the flag before starting reload blocks further launches on later frames
            // until 0.3 seconds have passed.
            placeone=true;
            StartCoroutine(reload());
        }
    }

    /// <summary>
    /// Returning IEnumerator makes Unity run this handler as a coroutine, so the waits below delay
    /// only this handler and not the frame. A collider has one tag, so only one of the branches
    /// below matches a given hit.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "bomb")
        {
            Instantiate(playerExplosionSound, transform.position, transform.rotation);
            Destroy(other.gameObject);
            // The explosion is created only when no object tagged playerfireclone exists. It is
            // parented to the player so that it moves with it.
            if (GameObject.FindWithTag("playerfireclone") == null)
            {
                Transform newBombObject = null;
                newBombObject=Instantiate(playerExplosion, PlayerExplosionPosition.position, playerExplosion.rotation) as Transform;
                newBombObject.transform.parent=transform;
            }
            yield return new WaitForSeconds(2);
            Destroy(gameObject);
            Destroy(GameObject.FindWithTag("playerfireclone"));
            Destroy(GameObject.FindWithTag("playerSound"));
            // The level's gold is added to the menu total before the lose screen is loaded.
            mainMenu_js.TotalGoldAvail+=sceneManager_js.gold;
            Application.LoadLevel("scene_LoseScreen");
        }
        if (gameObject != null)
        {
            if (other.tag == "missiles")
            {
                ((sceneManager_js)sceneManager.GetComponent(typeof(sceneManager_js))).addMissiles();
                Instantiate(missilePackageReceiver, transform.position, transform.rotation);
                Destroy(other.gameObject);
                // The receiver effect is removed after 2 seconds. A new missile package appears 3
                // seconds later, 5 seconds after pickup.
                yield return new WaitForSeconds(2);
                Destroy(GameObject.FindWithTag("packagereceived"));
                yield return new WaitForSeconds(3);
                var cameraDistance=transform.position.x-Camera.main.transform.position.x;
                var leftBound=Camera.main.ViewportToWorldPoint(new Vector3(0, 0, cameraDistance)).x;
                var rightBound=Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
                // Spawns at height 70 with x drawn between leftBound+50 and rightBound+50. With
                // bounds 10 and 110, x falls in 60–160.
                Instantiate(missilesPackage, new Vector3(Random.Range(leftBound+50, rightBound+50), 70, 0), missilesPackage.rotation);
            }
            if (other.tag == "giftbox")
            {
                ((sceneManager_js)sceneManager.GetComponent(typeof(sceneManager_js))).giftBoxContent();
                Instantiate(missilePackageReceiver, transform.position, transform.rotation);
                Destroy(other.gameObject);
                // Besides the touched box, this also removes one other object tagged giftbox, if
                // one exists.
                Destroy(GameObject.FindWithTag("giftbox"));
                yield return new WaitForSeconds(2);
                Destroy(GameObject.FindWithTag("packagereceived"));
                // The next gift box spawns 30 seconds after the receiver effect is removed, 32
                // seconds after pickup, using the same offset range as missile packages.
                yield return new WaitForSeconds(30);
                var boxCameraDistance=transform.position.x-Camera.main.transform.position.x;
                var leftBox=Camera.main.ViewportToWorldPoint(new Vector3(0, 0, boxCameraDistance)).x;
                var rightBox=Camera.main.ViewportToWorldPoint(new Vector3(1, 0, boxCameraDistance)).x;
                Instantiate(giftboxPackage, new Vector3(Random.Range(leftBox+50, rightBox+50), 70, 0), giftboxPackage.rotation);
            }
        }
        if (other.tag == "roof")
        {
            Instantiate(playerExplosionSound, transform.position, transform.rotation);
            if (GameObject.FindWithTag("playerfireclone") == null)
            {
                Transform newRoofObject = null;
                newRoofObject=Instantiate(playerExplosion, PlayerExplosionPosition.position, playerExplosion.rotation) as Transform;
                newRoofObject.transform.parent=transform;
            }
            yield return new WaitForSeconds(2);
            // The player is found by its Player tag here rather than through gameObject.
            Destroy(GameObject.FindWithTag("Player"));
            Destroy(GameObject.FindWithTag("playerfireclone"));
            Destroy(GameObject.FindWithTag("playerSound"));
            mainMenu_js.TotalGoldAvail+=sceneManager_js.gold;
            Application.LoadLevel("scene_LoseScreen");
        }
        if (other.tag == "enemyTank")
        {
            Instantiate(playerExplosionSound, transform.position, transform.rotation);
            if (GameObject.FindWithTag("playerfireclone") == null)
            {
                Transform newTankObject = null;
                newTankObject=Instantiate(playerExplosion, PlayerExplosionPosition.position, playerExplosion.rotation) as Transform;
                newTankObject.transform.parent=transform;
            }
            // The tank explosion and its sound play at the fixed enemyTankExplostionPosition, not
            // at the position of the colliding tank.
            Instantiate(enemyTankExplosion, enemyTankExplostionPosition.position, enemyTankExplostionPosition.rotation);
            Instantiate(enemyExplosionSound, enemyTankExplostionPosition.position, enemyTankExplostionPosition.rotation);
            yield return new WaitForSeconds(2);
            Destroy(GameObject.FindWithTag("enemyFireClone"));
            // Before it is destroyed, the player is moved 100–200 units ahead of the camera in x,
            // to z 0 and to height 8.76.
            transform.position=new Vector3(Camera.main.transform.position.x+Random.Range(100, 200), transform.position.y, transform.position.z);
            transform.position=new Vector3(transform.position.x, transform.position.y, 0);
            transform.position=new Vector3(transform.position.x, 8.76f, transform.position.z);
            Destroy(GameObject.FindWithTag("Player"));
            Destroy(GameObject.FindWithTag("playerfireclone"));
            Destroy(GameObject.FindWithTag("playerSound"));
            Destroy(GameObject.FindWithTag("enemySound"));
            mainMenu_js.TotalGoldAvail+=sceneManager_js.gold;
            Application.LoadLevel("scene_LoseScreen");
        }
        if (other.tag == "verticalTanker")
        {
            Instantiate(playerExplosionSound, transform.position, transform.rotation);
            if (GameObject.FindWithTag("playerfireclone") == null)
            {
                Transform newTankerEnemyObject = null;
                newTankerEnemyObject=Instantiate(playerExplosion, PlayerExplosionPosition.position, playerExplosion.rotation) as Transform;
                newTankerEnemyObject.transform.parent=transform;
            }
            // The tanker explosion is skipped while an object tagged enemyFireClone exists. It is
            // parented to the first object found with the verticalTanker tag, which need not be
            // the collider that was hit.
            if (GameObject.FindWithTag("enemyFireClone") == null)
            {
                Transform newVerticalTankerEnemyObject = null;
                newVerticalTankerEnemyObject=Instantiate(enemyTankExplosion, verticalTankerExplostionPosition.position, verticalTankerExplostionPosition.rotation) as Transform;
                newVerticalTankerEnemyObject.transform.parent=GameObject.FindWithTag("verticalTanker").transform;
                Instantiate(enemyExplosionSound, verticalTankerExplostionPosition.position, verticalTankerExplostionPosition.rotation);
            }
            // This branch waits 1.5 seconds instead of the 2 used by the other hazards.
            yield return new WaitForSeconds(1.5f);
            Destroy(GameObject.FindWithTag("Player"));
            Destroy(GameObject.FindWithTag("playerfireclone"));
            Destroy(GameObject.FindWithTag("playerSound"));
            Destroy(GameObject.FindWithTag("enemySound"));
            mainMenu_js.TotalGoldAvail+=sceneManager_js.gold;
            Application.LoadLevel("scene_LoseScreen");
        }
    }

    /// <summary>
    /// Started once per launch, so firing happens at most once every 0.3 seconds, even while two
    /// fingers stay down.
    /// </summary>
    public virtual System.Collections.IEnumerator reload()
    {
        yield return new WaitForSeconds(0.3f);
        placeone=false;
    }
}
