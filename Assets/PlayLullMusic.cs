/*
 * Plays its sound when a Player-tagged collider first enters. The static flag then stops every
 * instance from playing it again.
 */
using UnityEngine;

[System.Serializable]
public class PlayLullMusic : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool playedlullalready = false;
	
	public PlayLullMusic() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if(other.tag == "Player" && playedlullalready == false)
		{
			audio.Play();
			playedlullalready = true;
		}
	}
}
