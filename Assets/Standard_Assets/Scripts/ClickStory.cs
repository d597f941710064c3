/*
 * Holds a reference to one GameObject; its Start and Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class ClickStory : MonoBehaviour {
	public GameObject thing;
	public ClickStory() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	
	}
}
