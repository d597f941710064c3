// Stand-in for CharacterMotor, a script of Unity's Standard Assets that is not part of this repository:
// only the speeds that RunButton sets, and a walk along the way the object faces at those speeds.
using UnityEngine;

public struct CharacterMotorMovement
{
    public float maxForwardSpeed, maxSidewaysSpeed, maxBackwardsSpeed;
}

public class CharacterMotor : MonoBehaviour
{
    public CharacterMotorMovement movement = new CharacterMotorMovement { maxForwardSpeed = 10, maxSidewaysSpeed = 10, maxBackwardsSpeed = 10 };

    void Update()
    {
        float sideways = Input.GetAxis("Horizontal"), ahead = Input.GetAxis("Vertical");
        var velocity = new Vector3(sideways * movement.maxSidewaysSpeed, 0, ahead * (ahead > 0 ? movement.maxForwardSpeed : movement.maxBackwardsSpeed));
        transform.position = transform.position + transform.TransformDirection(velocity) * Time.deltaTime;
    }
}
