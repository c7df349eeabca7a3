/*
 * Recycles an enemy tanker ahead of the camera and handles its destruction by a launcher
 * projectile. When a launcher-tagged object hits it while a Player exists, it destroys the
 * projectile, spawns a sound and an explosion parented to itself, and adds 10 gold through the
 * referenced sceneManager_js. Two seconds later it removes the fire and sound objects and moves
 * itself ahead of the camera at fixed y and z.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class verticalTanker_js : MonoBehaviour
{
    public GameObject sceneManager;
    public Transform tankExplosion;
    public Transform tankExplostionPosition;
    public Transform enemyExplosionSound;
    // Use this for initialization
    public void Start()
    {
        
    }
    
    // Update is called once per frame
    public void Update()
    {
        float cameraDistance = transform.position.x - Camera.main.transform.position.x;
        float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
        // Past the same edge test, it jumps 100 to 199 units ahead of the camera at a new y; z is kept.
        if ( transform.position.x < rightB - 70 )
        {
            int randomY = UnityEngine.Random.Range(12,-12);
            transform.position = new Vector3(Camera.main.transform.position.x + UnityEngine.Random.Range(100,200), randomY, transform.position.z);
        }
    }
    
    public IEnumerator OnTriggerEnter(Collider other) {
        if( GameObject.FindWithTag("Player") != null && other.tag == "launcher" )
        {
            Destroy(other.gameObject);
            Instantiate(enemyExplosionSound, tankExplostionPosition.position, tankExplostionPosition.rotation);
            Transform newExplosionObject = null;
            newExplosionObject = (Transform)Instantiate(tankExplosion, tankExplostionPosition.position, tankExplostionPosition.rotation);
            // Parenting makes the explosion travel with the tanker.
            newExplosionObject.transform.parent = transform;
            sceneManager_js sceneManagerJS =  (sceneManager_js)sceneManager.GetComponent(typeof(sceneManager_js));
            sceneManagerJS.addBonusGoldPlus();
            yield return new WaitForSeconds(2);
            // FindWithTag returns a single object, so only one object of each tag is destroyed per
            // hit.
            Destroy( GameObject.FindWithTag("enemyFireClone") );
            Destroy( GameObject.FindWithTag("enemySound") );
            float randomX = Camera.main.transform.position.x + UnityEngine.Random.Range(100,200);
            transform.position = new Vector3(randomX, transform.position.y, transform.position.z);
			transform.position = new Vector3 ( transform.position.x, 31.34116f, transform.position.z );
			transform.position = new Vector3 ( transform.position.x, transform.position.y, -1.169231e-07f );
        }
    }
}
