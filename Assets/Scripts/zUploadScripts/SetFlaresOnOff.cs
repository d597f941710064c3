/*
 * Holds the static onoff flag that SetFlaresFade reads; it starts true.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SetFlaresOnOff : MonoBehaviour
{
    [NonSerialized]
    public static bool onoff = true;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
