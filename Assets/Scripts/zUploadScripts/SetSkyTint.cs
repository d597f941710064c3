using System;
using UnityEngine;
[System.Serializable]
public class SetSkyTint : MonoBehaviour
{
    public Color SkyColor;
    public Camera cam;
    // Use this for initialization
    public virtual void Start()
    {
        // This replaces any Inspector value with dark grey at startup.
        SkyColor = new Color(0.1f, 0.1f, 0.1f);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Reapplied every frame, so later changes to SkyColor show immediately.
        cam.backgroundColor = SkyColor;
    }
}
