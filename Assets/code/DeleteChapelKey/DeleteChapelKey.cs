/*
 * Removes its own object once UseButton's shared chapel-key flag becomes true.
 */
using UnityEngine;

[System.Serializable]
public class DeleteChapelKey : MonoBehaviour {
	public DeleteChapelKey() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		if(UseButton.haschapelkey)
		{
			Destroy(this.gameObject);
		}
	}
}
