/*
 * Fades the light toward 0.4 while SetFlaresOnOff.onoff is true and toward 0 while it is false,
 * and forces it dark once SetLightLevel.timeofday passes 1.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SetFlaresFade : MonoBehaviour
{
    public float flarestrength = 0;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (SetFlaresOnOff.onoff)
        {
            // The intensity changes by 0.25 per second, so a full fade from 0 to 0.4 takes 1.6
            // seconds.
            flarestrength += Time.deltaTime / 4;
            if (flarestrength > 0.4f)
                flarestrength = 0.4f;
            light.intensity = flarestrength;
        }
        else
        {
            flarestrength -= Time.deltaTime / 4;
            if (flarestrength < 0)
                flarestrength = 0;
            light.intensity = flarestrength;
        }
        if (SetLightLevel.timeofday > 1)
            light.intensity = 0;
    }
}
