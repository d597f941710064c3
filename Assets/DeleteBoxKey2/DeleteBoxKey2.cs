/*
 * Removes its own object once the shared second-key flag on UseButton becomes true.
 */
using UnityEngine;

[System.Serializable]
public class DeleteBoxKey2 : MonoBehaviour {
	public DeleteBoxKey2() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		if(UseButton.haskey2)
		{
			Destroy(this.gameObject);
		}
	}
}
