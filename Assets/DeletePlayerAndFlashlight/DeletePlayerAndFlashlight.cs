/*
 * While enabled, it destroys the spawned player and flashlight clones every frame, finding them by
 * their instance names.
 */
using UnityEngine;

[System.Serializable]
public class DeletePlayerAndFlashlight : MonoBehaviour {
	public DeletePlayerAndFlashlight() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		Destroy(GameObject.Find("Player(Clone)"));
		Destroy(GameObject.Find("Flashlight(Clone)"));
	}
}
