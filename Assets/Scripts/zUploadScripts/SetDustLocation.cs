/*
 * Keeps this object at a fixed offset from the object named Player(Clone), repositioned every
 * frame: 50 units along X, 10 up, same Z.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SetDustLocation : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Each axis is written back separately. An object named Player(Clone) must exist every
        // frame. Example: a player at (5,2,8) puts this object at (55,12,8).
        Vector3 setPosition = transform.position;
        setPosition.x = GameObject.Find("Player(Clone)").transform.position.x + 50;
        transform.position = setPosition;
        setPosition = transform.position;
        setPosition.y = GameObject.Find("Player(Clone)").transform.position.y + 10;
        transform.position = setPosition;
        setPosition = transform.position;
        setPosition.z = GameObject.Find("Player(Clone)").transform.position.z;
        transform.position = setPosition;
    }

    // Late update is called once per frame AFTER all update functions are done
    public virtual void LateUpdate()
    {
    }
}
