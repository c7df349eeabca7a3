/*
 * Slides a bomb left along its local x at bombSpeed units per second, 25 by default. It destroys
 * the bomb once it is more than 70 units left of the right screen edge.
 */
using System;
using UnityEngine;

[Serializable]
public class verticalTankerBomb_js : MonoBehaviour
{
    public float bombSpeed;
    public verticalTankerBomb_js()
    {
        bombSpeed = 25f;
    }

    // Use this for initialization
    public void Start()
    {
        
    }
    
    // Update is called once per frame
    public void Update()
    {
        transform.Translate( -(bombSpeed * Time.deltaTime), 0, 0 );
        float cameraDistance = transform.position.x - Camera.main.transform.position.x;
        float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
        if ( transform.position.x < rightB - 70 )
        {
            Destroy(gameObject);
        }
    }
}
