/*
 * Holds a dummy GameObject reference; Start and Update do nothing.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SetMonsterDir : MonoBehaviour
{
    public GameObject dummy;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
