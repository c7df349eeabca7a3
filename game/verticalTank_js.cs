/*
 * Keeps an enemy tank recycling ahead of the camera and drops bombs near the player. Once the tank
 * is more than 70 units left of the right screen edge, it jumps 100 to 199 units ahead of the
 * camera with fixed y and z. Within 120 units of the Player-tagged object, it spawns one
 * TankerBomb, and a static flag blocks further bombs for waitTimer seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class verticalTank_js : MonoBehaviour
{
    public Transform TankerBomb;
    public Transform TankerBombPosition;
    /// <summary>
    /// Static, so every tank shares one flag: one tank firing blocks all tanks until its reload
    /// ends.
    /// </summary>
    [NonSerialized]
    public static bool placeone;
    [NonSerialized]
    public static float waitTimer = 3f;
    // Use this for initialization
    public void Start()
    {
        
    }
    
    // Update is called once per frame
    public void Update()
    {
        float cameraDistance = transform.position.x - Camera.main.transform.position.x;
        float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
        if ( transform.position.x < rightB - 70 )
        {
            float randomX = Camera.main.transform.position.x + UnityEngine.Random.Range(100,200);
            transform.position = new Vector3(randomX, transform.position.y, transform.position.z);
            transform.position = new Vector3 ( transform.position.x, 31.34116f, transform.position.z );
			transform.position = new Vector3 ( transform.position.x, transform.position.y, -1.169231e-07f );
        }
        
        GameObject targetObject = GameObject.FindWithTag("Player");
        // This stays 0 when no Player exists, and 0 is under 120, so a bomb still drops.
        float howclose = 0f;
        if (targetObject != null)
        {
            howclose = Vector3.Distance(transform.position, targetObject.transform.position);
        }
        if (howclose < 120 && placeone == false)
        {
            Instantiate(TankerBomb, TankerBombPosition.position, TankerBombPosition.rotation);
            placeone = true;
            StartCoroutine(reload());
        }
    }
    public IEnumerator reload()
    {
        yield return new WaitForSeconds(waitTimer);
        placeone = false;
    }
}
