/*
 * Copies EscMenu.vol into the global listener volume every frame.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SoundVolume : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        AudioListener.volume = EscMenu.vol;
    }
}
