/*
 * Mouse look: yaw turns this object and pitch turns only the assigned camera, so this object never
 * tilts. Both angles are smoothed by SmoothDamp over lookSmoothDamp seconds, and input is ignored
 * while the escape menu is open.
 */
using UnityEngine;

[System.Serializable]
public class MyMouseLook : MonoBehaviour {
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
		if(EscMenu.showmenu == false)
		{
			// The sensitivity is copied from the menu slider each frame, so a change in the range
			// 1 to 10 applies at once.
			lookSensitivity = EscMenu.mousesensitivity;
			yRotation += Input.GetAxis("Mouse X") * lookSensitivity;
			xRotation -= Input.GetAxis("Mouse Y") * lookSensitivity;
			
			// Pitch is held within plus or minus 80 degrees.
			xRotation = Mathf.Clamp (xRotation, -80, 80);
			
			currentXRotation = Mathf.SmoothDamp (currentXRotation, xRotation, ref xRotationV, lookSmoothDamp);
			currentYRotation = Mathf.SmoothDamp (currentYRotation, yRotation, ref yRotationV, lookSmoothDamp);
			
			transform.localEulerAngles = new Vector3(0, currentYRotation, 0);
			cam.transform.localEulerAngles = new Vector3(currentXRotation, 0, 0);
		}
	}
}
