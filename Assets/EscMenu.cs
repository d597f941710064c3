/*
 * Escape toggles a pause menu drawn at a 1280x1024 layout that is scaled to the screen. The menu
 * has an exit button and two sliders. Their values sit in static fields, and MyMouseLook and
 * FlashlightMove copy mousesensitivity each frame while the menu is closed.
 */
using UnityEngine;

[System.Serializable]
public class EscMenu : MonoBehaviour {
	[System.NonSerialized]
	public static bool showmenu;
	
	public Texture2D blacktex;
    public Color myColor;
	public Texture2D mtex;
	public Texture2D vtex;
	public Font myFont;
	
	public float originalWidth = 1280.0f; // define here the original resolution
	 public float originalHeight = 1024.0f; // you used to create the GUI contents 
	 private Vector3 scale;
	
	
	[System.NonSerialized]
	public static float mousesensitivity = 5;
	
	[System.NonSerialized]
	public static float vol = 0.5f;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if(Input.GetKeyDown( KeyCode.Escape ))
		showmenu = !showmenu;
		
		// The cursor is unlocked only while the menu shows, so its controls can be clicked.
		if(showmenu)
		Screen.lockCursor = false;
		else
		Screen.lockCursor = true;
	}
	
	public virtual void OnGUI (){
		GUI.depth = -100;
		// The alignment is set back to upper-left before and after the menu is drawn, because
		// GUI.skin is shared with other labels.
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		if(showmenu)
		{
			GUI.skin.font = myFont;
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			// A 1920x1080 screen gives a scale of 1.5 by about 1.05. Every rect below is given in
			// 1280x1024 units.
			scale.x = Screen.width/originalWidth; // calculate hor scale
		    scale.y = Screen.height/originalHeight ; // calculate vert scale
		    scale.z = 1 ;

		    var svMat = GUI.matrix ; // save current matrix
		    // substitute matrix - only scale is altered from standard
		    GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale) ;
			GUI.DrawTexture(Rect.MinMaxRect(540,312,740,712), blacktex);
			if(GUI.Button(Rect.MinMaxRect(600,612,680,662), "Exit"))
			Application.Quit();
			GUI.Label(Rect.MinMaxRect(0,312,1280,1024), "MENU");
			GUI.Label(Rect.MinMaxRect(440,362,840,1024), "Volume");
			// Volume runs from 0 to 1 and sensitivity from 1 to 10.
			vol = GUI.HorizontalSlider(Rect.MinMaxRect(560,412,720,502), vol, 0, 1);
			GUI.Label(Rect.MinMaxRect(440,462,840,1024), "Mouse Sensitivity");
			mousesensitivity = GUI.HorizontalSlider(Rect.MinMaxRect(560,512,720,612), mousesensitivity, 1, 10);
			
			GUI.matrix = svMat ; // restore matrix
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
		}
    }
}
