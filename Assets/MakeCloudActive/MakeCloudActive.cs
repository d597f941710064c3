/*
 * Shows its renderer only while SetLightLevel.timeofday is above zero, checked every frame.
 */
using UnityEngine;

[System.Serializable]
public class MakeCloudActive : MonoBehaviour {
	public MakeCloudActive() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		if(SetLightLevel.timeofday > 0)
        renderer.enabled = true;
		else
		renderer.enabled = false;
	}
}
