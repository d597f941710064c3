/*
 * Enables the attached light only in level 13 and disables it everywhere else, rechecked every
 * frame.
 */
using System;
using UnityEngine;
[System.Serializable]
public class TurnFlaresOff : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Application.loadedLevel != 13)
            light.enabled = false;
        else
            light.enabled = true;
    }
}
