using UnityEngine;

[System.Serializable]
public class DeleteBoxKey1 : MonoBehaviour {
	public DeleteBoxKey1() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		bool newVar = true;
		if(UseButton.haskey1 == newVar)
		{
			Destroy(this.gameObject);
		}
	}
}
