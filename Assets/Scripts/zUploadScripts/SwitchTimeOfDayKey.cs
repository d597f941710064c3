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
        bool toggle = true;
        if (Input.GetButtonDown("SwitchTOD") == toggle)
            SetLightLevel.timeofday++;
        if (Input.GetButtonDown("SwitchTODPos") == toggle)
            SetLightLevel.timeofday--;
    }
}
