/*
 * Turns the static SetFlaresOnOff flag off while a Player-tagged collider is inside this trigger,
 * and back on when it leaves.
 */
using UnityEngine;

[System.Serializable]
public class FadeInOutFlares : MonoBehaviour {
	public FadeInOutFlares() {
	}
	
	
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player")		
		SetFlaresOnOff.onoff = false;
	}
	
	public virtual void OnTriggerExit(Collider other) {
		if(other.gameObject.tag == "Player")		
		SetFlaresOnOff.onoff = true;
	
	}
}
