/*
 * Starts its sound at volume zero, then scales the volume each frame by how close the player clone
 * is.
 */
using UnityEngine;

[System.Serializable]
[UnityEngine.RequireComponent(typeof(AudioSource))]
public class DistanceVolume : MonoBehaviour {
	public float MaxDist;
	public float dist;
	public GameObject plr;
	public DistanceVolume() {
	}
	public virtual void Start() {
		audio.volume = 0;
		audio.Play();
	}
	
	public virtual void Update() {
		plr = GameObject.Find("Player(Clone)");
		if(plr != null)
		dist = Vector3.Distance(plr.transform.position, this.gameObject.transform.position);
		// With maxDistance 100, a distance of 25 gives 0.75. With no player found, the last
		// distance is reused.
		audio.volume = (1 - (dist / audio.maxDistance));
	}
}
