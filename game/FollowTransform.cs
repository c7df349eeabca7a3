using System;
using UnityEngine;

// Make a GameObject follow another Transform's position and optionallty rotation
[Serializable]
public class FollowTransform : MonoBehaviour
{
    /// <summary>
    /// Must be assigned, because Update reads it every frame.
    /// </summary>
    public Transform targetTransform;
    public bool faceForward;
    // The object's Transform
    private Transform thisTransform;
    // Init
    public void Start()
    {
        // Cache the transform for faster access
        thisTransform = transform;
    }
    
    // Called once per frame
    public void Update()
    {
        // Move to the target's position every frame
        thisTransform.position = targetTransform.position;
        // Without faceForward the object keeps its own rotation and copies only the target's
        // position.
        if ( faceForward )
        {
            thisTransform.forward = targetTransform.forward;
        }
    }
}
