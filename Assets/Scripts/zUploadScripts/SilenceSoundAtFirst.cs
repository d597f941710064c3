/*
 * Starts the attached audio playing at volume zero when the object starts.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SilenceSoundAtFirst : MonoBehaviour
{
    public virtual void Start()
    {
        audio.volume = 0;
        audio.Play();
    }

    public virtual void Update()
    {
    }
}
