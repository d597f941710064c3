/*
 * Every frame copies the position of the object named Main Camera onto this object, one axis at a
 * time.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SetSmokeToPlayer : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // The camera is looked up by name three times per frame, so an object with that name must
        // exist.
        Vector3 setPosition = transform.position;
        setPosition.x = GameObject.Find("Main Camera").transform.position.x;
        transform.position = setPosition;
        setPosition = transform.position;
        setPosition.y = GameObject.Find("Main Camera").transform.position.y;
        transform.position = setPosition;
        setPosition = transform.position;
        setPosition.z = GameObject.Find("Main Camera").transform.position.z;
        transform.position = setPosition;
    }
}
