/*
 * While SwitchLevelKey is held it loads level 1. While SwitchLevelKeyBack is held it loads level
 * 0.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SwitchLevel : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetButton("SwitchLevelKey"))
        {
            Application.LoadLevel(1);
        }
        if (Input.GetButton("SwitchLevelKeyBack"))
        {
            Application.LoadLevel(0);
        }
    }
}
