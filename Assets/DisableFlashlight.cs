/*
 * Plays its sound and sets the static flag that FlashlightOnOff reads to keep its light off.
 */
using UnityEngine;

[System.Serializable]
public class DisableFlashlight : MonoBehaviour {
	public DisableFlashlight() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	
	}

	public virtual void OnTriggerEnter() {
		// This check makes the sound play only while the flag is still unset.
		if(FlashlightOnOff.offalways == false)
		{
			audio.Play();
			FlashlightOnOff.offalways = true;
		}
	}
	
}
