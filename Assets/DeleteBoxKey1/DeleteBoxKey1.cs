/*
 * Removes its own object once the shared first-key flag on UseButton becomes true.
 */
using UnityEngine;

[System.Serializable]
public class DeleteBoxKey1 : MonoBehaviour {
	public DeleteBoxKey1() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		if(UseButton.haskey1)
		{
			Destroy(this.gameObject);
		}
	}
}
