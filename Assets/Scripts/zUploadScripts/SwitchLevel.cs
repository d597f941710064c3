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
        bool toggle = true;
        if (Input.GetButton("SwitchLevelKey") == toggle)
        {
            Application.LoadLevel(1);
        }
        if (Input.GetButton("SwitchLevelKeyBack") == toggle)
        {
            Application.LoadLevel(0);
        }
    }
}
