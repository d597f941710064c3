using UnityEngine;

[System.Serializable]
public class DistanceText : MonoBehaviour {
	public string text;
	public GameObject plr;
	public float dist;
	public Font myFont;
	public Color myColor;
	public float range;
	public Texture2D blacktex;
	public int orient;
	public float originalWidth = 1280.0f; // define here the original resolution
	 public float originalHeight = 1024.0f; // you used to create the GUI contents 
	 private Vector3 scale;
	
	public DistanceText() {
	}
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
	}
	
	public virtual void OnGUI() {
		// Looked up on every GUI call; if no player is found, dist keeps its last value.
		plr = GameObject.Find("Player(Clone)");
		if(plr != null)
		dist = Vector3.Distance(plr.transform.position, this.gameObject.transform.position);
		
		if(dist <= range)
		{
			// Fades with distance: alpha is 1 at distance 0, 0.5 at half range and 0 at range.
			myColor.a = 1 - (dist / range);
			GUI.skin.font = myFont;
			
			GUI.color = myColor;
			// Maps the 1280x1024 layout onto the screen, so a 1920-wide screen gives an x scale of
			// 1.5.
			scale.x = Screen.width/originalWidth; // calculate hor scale
		    scale.y = Screen.height/originalHeight ; // calculate vert scale
		    scale.z = 1 ;

		    var svMat = GUI.matrix ; // save current matrix
		    // substitute matrix - only scale is altered from standard
		    GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale) ;
			GUI.depth = 0;
			// orient 0 is the bottom band, 1 the top and 2 the middle; any other value draws only
			// the matrix change.
			if(orient == 0)
			{
				GUI.DrawTexture(Rect.MinMaxRect(0,740,1280,1024), blacktex);
				GUI.Label(Rect.MinMaxRect(10,740,1270,1024), text);
			}
			else if(orient == 1)
			{
				GUI.DrawTexture(Rect.MinMaxRect(0,0,1280,284), blacktex);
				GUI.Label(Rect.MinMaxRect(10,0,1270,284), text);
			}
			else if(orient == 2)
			{
				GUI.DrawTexture(Rect.MinMaxRect(0,285,1280,739), blacktex);
				GUI.Label(Rect.MinMaxRect(10,285,1270,739), text);
			}
			// Must be restored, or later GUI drawing stays scaled.
			GUI.matrix = svMat ; // restore matrix
		}
	}
	
	public virtual void OnDrawGizmosSelected () {
    	// Display the text range when selected
    	Gizmos.color = Color.yellow;
    	Gizmos.DrawWireSphere (transform.position, range);
	}
}
