/*
 * Each press of SwitchTOD or SwitchTODPos moves SetLightLevel.timeofday up or down by one.
 * SetLightLevel recomputes that value on its own Update and overwrites the change.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SwitchTimeOfDayKey : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetButtonDown("SwitchTOD"))
            SetLightLevel.timeofday++;
        if (Input.GetButtonDown("SwitchTODPos"))
            SetLightLevel.timeofday--;
    }
}
