/*
 * Activates the assigned block and monster objects when anything enters its trigger. Nothing here
 * deactivates them.
 */
using UnityEngine;

[System.Serializable]
public class EndActivateObject : MonoBehaviour {
	public GameObject block;
	public GameObject monst;
	
	public EndActivateObject() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	
	}
	
	public virtual void OnTriggerEnter() {
		block.active = true;
		monst.active = true;
	}
}
