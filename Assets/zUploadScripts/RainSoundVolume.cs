/*
 * Plays the attached audio at full volume only while SetLightLevel.timeofday equals 3, and mutes
 * it otherwise.
 */
using System;
using UnityEngine;
[System.Serializable]
public class RainSoundVolume : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (SetLightLevel.timeofday == 3)
            audio.volume = 1;
        else
            audio.volume = 0;
    }
}
