/*
 * Slides along negative X at 30 units per second, a speed set in Start over any inspector value.
 * It wraps to x 2500 after passing -2500.
 */
using UnityEngine;

[System.Serializable]
public class MoveCloudlet : MonoBehaviour {
	public float myspeed;
	
	public MoveCloudlet() {
	}
	public virtual void Start() {
	myspeed = 30;
	}
	
	public virtual void Update() {
		Vector3 pos = this.transform.position;
		pos.x -= Time.deltaTime * myspeed;
		this.transform.position = pos;
		if(this.transform.position.x < -2500)
		{
			pos = this.transform.position;
			pos.x = 2500;
			this.transform.position = pos;
		}
	}
}
