/*
 * Draws three full-screen overlays each GUI pass: a fixed one, a run overlay whose opacity follows
 * lost stamina, and a charge overlay whose static opacity drains toward zero.
 */
using UnityEngine;

[System.Serializable]
public class DisplayGUI : MonoBehaviour {
	public Texture2D OverlayTex;
	public Texture2D ChargeOverlayTex;
	public Texture2D RunOverlayTex;
	public Color myColor;
	public float runalpha;
	[System.NonSerialized]
	public static float chargealpha;
	
	public DisplayGUI() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	}
	public virtual void OnGUI() {
		GUI.depth = 1;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), OverlayTex);
		
		myColor.a = runalpha;
		// The target opacity is 1 - stamina - 0.2, so stamina 0.3 gives 0.5. Opacity jumps up to
		// the target at once but falls back at only a third per second.
		if(runalpha < 1 - RunButton.stamina - 0.2f)
		runalpha = 1 - RunButton.stamina - 0.2f;
		if(runalpha > 1 - RunButton.stamina - 0.2f)
		runalpha -= Time.deltaTime / 3;
		GUI.color = myColor;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), RunOverlayTex);
		
		chargealpha -= Time.deltaTime;
		if(chargealpha < 0)
		chargealpha = 0;
		// Reset to white so the charge overlay does not take the run overlay's tint.
		myColor = Color.white;
		myColor.a = chargealpha;
		GUI.color = myColor;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ChargeOverlayTex);
	}
}
