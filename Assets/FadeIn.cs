/*
 * Fades a full-screen black texture from alpha 1 down by 0.1 per second, drawn in front of other
 * GUI, so the screen clears after about ten seconds.
 */
using UnityEngine;

[System.Serializable]
public class FadeIn : MonoBehaviour {
	public Texture2D blackTexture;
	
	public FadeIn() {
	}
	
	[System.NonSerialized]
	public static float fadein = 1;
	
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	}
		
	public virtual void OnGUI() {
		GUI.depth = -100;
		
		fadein -= 0.1f * Time.deltaTime;
		
		if(fadein < 0)
		fadein = 0;
		
		GUI.color = new Color(0f,0f,0f, fadein);
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), blackTexture);
	}
}
