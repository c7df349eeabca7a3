using System;
using UnityEngine;

[Serializable]
public class js_launcher : MonoBehaviour
{
    // Movement speed in units per second.
    [NonSerialized]
    public static float launcherSpeed = 70f;
    // Use this for initialization
    public void Start()
    {
        
    }
    
    // Update is called once per frame
    public void Update()
    {
        float moveAmount = launcherSpeed * Time.deltaTime;
        transform.Translate(moveAmount, 0, 0);
        float cameraDistance = transform.position.x - Camera.main.transform.position.x;
        float rightBoundary = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
        // Launchers more than 50 units past the right viewport edge are destroyed, so those that
        // hit nothing don't pile up.
        if ( rightBoundary + 50 < transform.position.x) 
        {
            Destroy(gameObject);
        }
    }
}
