/*
 * Holds an inspector string; its own callbacks do nothing.
 */
using UnityEngine;

[System.Serializable]
public class MyText : MonoBehaviour {
	public string text;
	public MyText() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	
	}
}
