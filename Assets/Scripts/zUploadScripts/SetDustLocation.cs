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
        var newPosition = GameObject.Find("Player(Clone)").transform.position.x + 50;
        Vector3 setPosition = transform.position;
        setPosition.x = newPosition;
        transform.position = setPosition;
        var newPosition2 = GameObject.Find("Player(Clone)").transform.position.y + 10;
        Vector3 setPosition2 = transform.position;
        setPosition2.y = newPosition2;
        transform.position = setPosition2;
        var newPosition3 = GameObject.Find("Player(Clone)").transform.position.z;
        Vector3 setPosition3 = transform.position;
        setPosition3.z = newPosition3;
        transform.position = setPosition3;
    }

    // Late update is called once per frame AFTER all update functions are done
    public virtual void LateUpdate()
    {
    }
}
