/*
 * Moves a missile straight down each frame at a speed shared by all missiles. When it touches an
 * object tagged surface, it waits five seconds, then respawns at height 70 and a random x tied to
 * the camera's view around the player.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class js_missiles : MonoBehaviour
{
    public GameObject player;
    [NonSerialized]
    public static float missilesSpeed = 10f;
    [NonSerialized]
    public static float missilesWaitTime = 10f;
    // Use this for initialization
    public void Start()
    {
        
    }
    
    // Update is called once per frame
    public void Update()
    {
        transform.Translate(Vector3.down * Time.deltaTime * missilesSpeed);
    }

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if ( other.tag == "surface" )
        {
            // The player's x offset from the camera is taken before the wait and is used as the
            // depth for both edge lookups below.
            float cameraDistance = player.transform.position.x - Camera.main.transform.position.x;
            yield return new WaitForSeconds(5);
            Vector3 positionY = transform.position;
            positionY.y = 70;
            transform.position = positionY;
            float leftBoundary = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, cameraDistance)).x;
            float rightBoundary = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
            Vector3 positionX = transform.position;
            // The float Range keeps x between the left and right screen edges, both shifted 50
            // units right.
            positionX.x = UnityEngine.Random.Range(leftBoundary + 50, rightBoundary + 50);
            transform.position = positionX;
        }
    }
}
