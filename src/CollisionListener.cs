/*
 * Forwards Unity's trigger and collision messages to public delegate fields and skips any that are
 * null. Get returns the object's listener, adding one if it is missing.
 */
using UnityEngine;

public class CollisionListener:MonoBehaviour
{

    /// <summary>
    /// Assigning to a field replaces the previous handler, while += adds to it.
    /// </summary>
    public delegate void OnTriggerEvent(Collider collider);
    public delegate void OnCollisionEvent(Collision collisionInfo);
    public OnTriggerEvent onTriggerEnter;
    public OnTriggerEvent onTriggerStay;
    public OnTriggerEvent onTriggerExit;

    public OnCollisionEvent onCollisionEnter;
    public OnCollisionEvent onCollisionStay;
    public OnCollisionEvent onCollisionExit;

    void OnTriggerEnter(Collider collider)
    {
        if (onTriggerEnter != null)
        {
            onTriggerEnter(collider);
        }
    }
    void OnTriggerExit(Collider collider)
    {
        if (onTriggerExit != null)
        {
            onTriggerExit(collider);
        }
    }
    void OnTriggerStay(Collider collider)
    {
        if (onTriggerStay != null)
        {
            onTriggerStay(collider);
        }
    }
    void OnCollisionEnter(Collision collisionInfo)
    {
        // Only enter and exit collisions are logged.
        Debuger.Log("OnCollisionEnter");
        if (onCollisionEnter != null)
        {
            onCollisionEnter(collisionInfo);
        }
    }
    void OnCollisionExit(Collision collisionInfo)
    {
        Debuger.Log("OnCollisionExit");
        if (onCollisionExit != null)
        {
            onCollisionExit(collisionInfo);
        }
    }
    void OnCollisionStay(Collision collisionInfo)
    {
        if (onCollisionStay != null)
        {
            onCollisionStay(collisionInfo);
        }
    }
  
    
    


    public static CollisionListener Get(GameObject go)
    {
      
        Collider col = go.GetComponent<Collider>();
        if(col == null)
        {
            // It logs and continues. Unity sends these messages only to objects with colliders, so
            // the listener stays silent until one is added.
            Debuger.Log("This object don't hava a collider!");
        }
        CollisionListener listener = go.GetComponent<CollisionListener>();
        if (listener == null)
        {
            listener = go.AddComponent<CollisionListener>();
        }
        return listener;
    }
}
