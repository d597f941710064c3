/*
 * Quits the application when this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class ExitGame : MonoBehaviour {
	public ExitGame() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	
	}
	
	public virtual void OnMouseDown()
	{
		Application.Quit();
	}
}
