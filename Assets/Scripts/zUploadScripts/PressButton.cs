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
            var newPositionY = 0.423f;
            Vector3 newPosition = transform.localPosition;
            newPosition.y = newPositionY;
            transform.localPosition = newPosition;
        }
        else
        {
            var newPositionY = 0.4f;
            Vector3 newPosition = transform.localPosition;
            newPosition.y = newPositionY;
            transform.localPosition = newPosition;
        }
    }
}
