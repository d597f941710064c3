/*
 * Entering its trigger starts a timer, and two seconds later the sound plays once. Later entries
 * neither restart the timer nor replay the sound.
 */
using UnityEngine;

[System.Serializable]
public class DoScare : MonoBehaviour {
	public float timer;
	public bool act;
	public bool alreadyplayed = false;
	
	public DoScare() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		if(act)
		{
			timer += Time.deltaTime;
			if(timer > 2 && alreadyplayed == false)
			{
				audio.Play();
				alreadyplayed = true;
			}
		}
		
	}
	
	public virtual void OnTriggerEnter() {
		act = true;
	}
}
