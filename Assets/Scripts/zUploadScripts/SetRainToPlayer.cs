/*
 * Every frame places this object 50 units above the object named Player(Clone), matching its X and
 * Z, so that it follows the player.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SetRainToPlayer : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Example: a player at (3,1,7) puts this object at (3,51,7).
        Vector3 setPosition = transform.position;
        setPosition.x = GameObject.Find("Player(Clone)").transform.position.x;
        transform.position = setPosition;
        setPosition = transform.position;
        setPosition.y = GameObject.Find("Player(Clone)").transform.position.y + 50;
        transform.position = setPosition;
        setPosition = transform.position;
        setPosition.z = GameObject.Find("Player(Clone)").transform.position.z;
        transform.position = setPosition;
    }
}
