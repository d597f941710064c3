/*
 * Sets its volume each frame to 0.3 minus stamina, so stamina 0.1 gives 0.2.
 */
using UnityEngine;

[System.Serializable]
public class HeartVolume : MonoBehaviour {
	public HeartVolume() {
	}
	public virtual void Start() {
	}
	
	public virtual void Update() {
		audio.volume = 1 - (RunButton.stamina) - 0.7f;
	}
}
