using UnityEngine;

[System.Serializable]
public class DeleteChapelKey : MonoBehaviour {
	public DeleteChapelKey() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		bool newVar = true;
		if(UseButton.haschapelkey == newVar)
		{
			Destroy(this.gameObject);
		}
	}
}
