/*
 * Keeps the flashlight half a unit below the main camera and turns it with the mouse. It uses the
 * same smoothed look as MyMouseLook, but puts both pitch and yaw on this object. While the escape
 * menu is open, neither position nor rotation changes.
 */
using UnityEngine;

[System.Serializable]
public class FlashlightMove : MonoBehaviour {
	public float yRotation;
	public float xRotation;
	public float currentYRotation;
	public float currentXRotation;
	public float currentYRotation2 = 4;
	public float yRotationV;
	public float xRotationV;
	public float lookSmoothDamp;
	public GameObject cam;
	
	[System.NonSerialized]
	public static float lookSensitivity = 5;
	
	public virtual void Start() {
		
	}
	
	public virtual void Update() {
		cam = GameObject.Find("Main Camera");
		
		if(EscMenu.showmenu == false)
		{
			lookSensitivity = EscMenu.mousesensitivity;
			yRotation += Input.GetAxis("Mouse X") * lookSensitivity;
			xRotation -= Input.GetAxis("Mouse Y") * lookSensitivity;
			
			// Pitch is clamped to plus or minus 80 degrees before smoothing, so the light cannot
			// tip past vertical.
			xRotation = Mathf.Clamp (xRotation, -80, 80);
			
			// SmoothDamp keeps its velocity in the ref fields, which must persist between frames.
			currentXRotation = Mathf.SmoothDamp (currentXRotation, xRotation, ref xRotationV, lookSmoothDamp);
			currentYRotation = Mathf.SmoothDamp (currentYRotation, yRotation, ref yRotationV, lookSmoothDamp);
			
			// Each axis is copied into the position separately, ending with x and z equal to the
			// camera's and y 0.5 lower.
			Vector3 pos = this.transform.position;
			pos.x = cam.transform.position.x;
			this.transform.position = pos;
			pos = this.transform.position;
			pos.y = cam.transform.position.y - (0.5f);
			this.transform.position = pos;
			pos = this.transform.position;
			pos.z = cam.transform.position.z;
			this.transform.position = pos;
			transform.localEulerAngles = new Vector3(currentXRotation, currentYRotation, 0);
		}
	}
}
