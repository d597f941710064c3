/*
 * Caches the CharacterMotor in Start. Each frame it sets the motor's forward, sideways and
 * backward speed limits to a single walk speed.
 */
using System;
using UnityEngine;
[System.Serializable]
public class RunButton : MonoBehaviour
{
    [NonSerialized]
    public static bool running;
    [NonSerialized]
    public static float stamina = 1;
    public float walkSpeed = 7;
    public float crchSpeed = 3;
    public float runSpeed = 20;
    public bool canrun = true;
    private CharacterMotor chMotor;
    private Transform tr;
    private float dist;
    // Use this for initialization
    public virtual void Start()
    {
        // Get the ch_motor component
        chMotor = this.GetComponent<CharacterMotor>();
        // Update dereferences chMotor, so this Start must find a CharacterMotor on the same
        // object.
        tr = this.transform;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // This overwrites the inspector value of walkSpeed every frame: 40 in level 13, 20
        // elsewhere.
        if (Application.loadedLevel == 13)
            walkSpeed = 40f;
        else
            walkSpeed = 20f;
        // The attached audio is muted every frame.
        audio.volume = 0;
        chMotor.movement.maxForwardSpeed = walkSpeed;
        chMotor.movement.maxSidewaysSpeed = walkSpeed;
        chMotor.movement.maxBackwardsSpeed = walkSpeed;
    }
}
