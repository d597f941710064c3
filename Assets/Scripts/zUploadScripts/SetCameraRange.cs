/*
 * Each frame sets the camera's far clip plane to 1000 in level 13 and 200 elsewhere.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SetCameraRange : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Application.loadedLevel == 13)
            camera.farClipPlane = 1000f;
        else
            camera.farClipPlane = 200f;
    }
}
