/*
 * Each frame snaps the object's local height to one of two fixed values from the pressed flag,
 * leaving X and Z untouched.
 */
using System;
using UnityEngine;
[System.Serializable]
public class PressButton : MonoBehaviour
{
    public bool pressed;

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (pressed == false)
        {
            Vector3 newPosition = transform.localPosition;
            newPosition.y = 0.423f;
            transform.localPosition = newPosition;
        }
        else
        {
            Vector3 newPosition = transform.localPosition;
            // The pressed height is 0.023 lower than the released height, so the button looks
            // sunk.
            newPosition.y = 0.4f;
            transform.localPosition = newPosition;
        }
    }
}
