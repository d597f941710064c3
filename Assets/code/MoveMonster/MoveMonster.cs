/*
 * Moves this object along negative Z at 3 units per second whenever the static moving flag is
 * true.
 */
using UnityEngine;

[System.Serializable]
public class MoveMonster : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool moving = false;
	
	public MoveMonster() {
	}
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if(moving)
		{
			Vector3 pos = this.transform.position;
			pos.z -= Time.deltaTime * 3;
			this.transform.position = pos;
		}
		
		
	}
}
