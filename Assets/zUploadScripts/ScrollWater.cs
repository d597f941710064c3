using System;
using UnityEngine;
[System.Serializable]
public class ScrollWater : MonoBehaviour
{
    /// <summary>
    /// Starts at zero, so it begins with no offset.
    /// </summary>
    public Vector2 offset = new Vector2(0f, 0f);

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
