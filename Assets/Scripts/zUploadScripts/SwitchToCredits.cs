/*
 * Start and Update are both empty, so the component does nothing.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SwitchToCredits : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
