/*
 * Empty component; its Start, Update and OnGUI callbacks do nothing.
 */
using UnityEngine;

[System.Serializable]
public class DisplayTextOverlayTest : MonoBehaviour {
	public DisplayTextOverlayTest() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	
	}
	
	public virtual void OnGUI() {
	}
}
