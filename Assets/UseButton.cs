/*
 * When the "Use" button is pressed, a ray is cast forward from this object and the name or tag of
 * whatever it hits picks an action: change level through a door or hatch, pick up a key, open a
 * box, recharge the flashlight, toggle a button, or show text. Static key flags and visit counters
 * record progress, and other scripts' static fields are set to start a fade or refill the battery.
 * Each GUI pass repeats the same ray and draws a centred cursor icon chosen by the hit object's
 * tag.
 */
using UnityEngine;

[System.Serializable]
public class UseButton : MonoBehaviour {
/// <summary>
/// Maximum ray length in world units, used both for acting and for cursor drawing; anything farther
/// away is ignored, and at zero nothing can be hit.
/// </summary>
public float range;
public Texture2D cursortex;
public Texture2D cursortex2;
public Texture2D cursortex3;
public Texture2D cursortex4;
public Texture2D cursortex5;
public AudioClip buttonsound;
public AudioClip doorsound;
public AudioClip keysound;
public AudioClip boxopensound;
public AudioClip chargesound;
public AudioClip hatchsound;
public AudioClip lockedsound;
/// <summary>
/// These flags and counters are static, so one copy is shared by every instance and is kept across
/// level loads; NonSerialized keeps them out of saved data.
/// </summary>
[System.NonSerialized]
public static bool haskey1;
[System.NonSerialized]
public static bool haskey2;
[System.NonSerialized]
public static bool haschapelkey;
[System.NonSerialized]
public static int visithouse1;
[System.NonSerialized]
public static int visithouse2;
[System.NonSerialized]
public static int visithouse3;
[System.NonSerialized]
public static int visithouse4;
[System.NonSerialized]
public static int visitpower1;
[System.NonSerialized]
public static int visitpower2;
[System.NonSerialized]
public static int visitchapel;
[System.NonSerialized]
public static int visittunnel;

public virtual void Start() {
}

public virtual void Update () {
	Vector3 forward = transform.TransformDirection(Vector3.forward);
	RaycastHit hit;
	// The button press is checked first, so the raycast runs only on the frame the button goes
	// down.
	if (Input.GetButtonDown("Use")) {
		if (Physics.Raycast(transform.position,forward,out hit,range)) {
			// The name checks are separate ifs rather than else-if, so every check runs; a hit
			// object matches at most one name, but the tag checks further down run as well.
			if (hit.collider.gameObject.name == "DoorToHouse5") {
				audio.PlayOneShot(doorsound);
				// Each transition raises the fade flag, moves the object named "Player(Clone)" to
				// the spawn point for the destination, and only then requests the level by its
				// build index.
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(566.8F,127.6F,423.2F);
				Application.LoadLevel(1);
			}
			if (hit.collider.gameObject.name == "DoorToHouse4") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				visithouse4 = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(583,128,442.2F);
				Application.LoadLevel(2);
			}
			if (hit.collider.gameObject.name == "DoorToHouse3") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				visithouse3 = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(583,128,440.3F);
				Application.LoadLevel(3);
			}
			if (hit.collider.gameObject.name == "DoorToHouse2") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				visithouse2 = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(583,128,409);
				Application.LoadLevel(4);
			}
			if (hit.collider.gameObject.name == "DoorToHouse1") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				visithouse1 = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(583,128,409);
				Application.LoadLevel(5);
			}
			// Every exit door loads level 13 and differs only in the spawn point, which places the
			// player outside that building's door.
			if (hit.collider.gameObject.name == "DoorFromHouse5ToOutside") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(-94.5F,52.6F,163.7F);
				Application.LoadLevel(13);
			}
			if (hit.collider.gameObject.name == "DoorFromHouse4ToOutside") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(57.5F,71.6F,727);
				Application.LoadLevel(13);
			}
			if (hit.collider.gameObject.name == "DoorFromHouse3ToOutside") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(151.6F,71.7F,727);
				Application.LoadLevel(13);
			}
			if (hit.collider.gameObject.name == "DoorFromHouse2ToOutside") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(59,69.2F,850.2F);
				Application.LoadLevel(13);
			}
			if (hit.collider.gameObject.name == "DoorFromHouse1ToOutside") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(149.4F,69.2F,850.2F);
				Application.LoadLevel(13);
			}
			// The else binds to the inner if, so the locked sound plays only when this door is hit
			// without the chapel key; hits on other objects fall through silently.
			if (hit.collider.gameObject.name == "DoorToChapel") if (haschapelkey) {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				visitchapel = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(-219.9F,70.7F,-267.6F);
				Application.LoadLevel(6);
			}
			 else audio.PlayOneShot(lockedsound);
			if (hit.collider.gameObject.name == "DoorToPower1") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				visitpower1 = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(732,74,-82);
				Application.LoadLevel(7);
			}
			if (hit.collider.gameObject.name == "DoorToPower2") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				visitpower2 = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(751,72.8F,-104.6F);
				Application.LoadLevel(8);
			}
			if (hit.collider.gameObject.name == "DoorFromChapelToOutside") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(-236,59,-311);
				Application.LoadLevel(13);
			}
			if (hit.collider.gameObject.name == "DoorFromPower1ToOutside") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(719,66.4F,-83.4F);
				Application.LoadLevel(13);
			}
			if (hit.collider.gameObject.name == "DoorFromPower2ToOutside") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(666,71,67.6F);
				Application.LoadLevel(13);
			}
			if (hit.collider.gameObject.name == "DoorToUnder") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(-7.8F,91.8F,-2.3F);
				Application.LoadLevel(12);
			}
			if (hit.collider.gameObject.name == "HatchFromOldToTunnel2") {
				audio.PlayOneShot(hatchsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(426.7F,63.9F,316.9F);
				Application.LoadLevel(11);
			}
			if (hit.collider.gameObject.name == "HatchFromTunnelToOutside") {
				audio.PlayOneShot(hatchsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(348.7F,64.2F,228.8F);
				Application.LoadLevel(13);
			}
			// The hatch opens only if the CodeEntry on the object named "CodeToOld" reports open;
			// that lookup runs only when this hatch is the hit object, because the outer name test
			// guards it.
			if (hit.collider.gameObject.name == "HatchToOld") if (GameObject.Find("CodeToOld").GetComponent<CodeEntry>().open) {
				audio.PlayOneShot(hatchsound);
				FadeIn.fadein = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(270.5F,75.8F,1008.2F);
				Application.LoadLevel(9);
			}
			 else audio.PlayOneShot(lockedsound);
			if (hit.collider.gameObject.name == "HatchToTunnel") if (GameObject.Find("CodeToTunnels").GetComponent<CodeEntry>().open) {
				audio.PlayOneShot(hatchsound);
				FadeIn.fadein = 1;
				visittunnel = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(379.5F,71.7F,216);
				Application.LoadLevel(10);
			}
			 else audio.PlayOneShot(lockedsound);
			if (hit.collider.gameObject.name == "DoorToTunnel2") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				visitpower1 = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(321.8F,62.9F,229);
				Application.LoadLevel(11);
			}
			if (hit.collider.gameObject.name == "DoorToTunnel1") {
				audio.PlayOneShot(doorsound);
				FadeIn.fadein = 1;
				visitpower1 = 1;
				GameObject.Find("Player(Clone)").transform.position = new Vector3(321.5F,53.2F,280.6F);
				Application.LoadLevel(10);
			}
			// Picking up a key sets its shared flag and destroys the first scene object with that
			// name; the flag stays set after the object is gone.
			if (hit.collider.gameObject.name == "BoxKey1") {
				audio.PlayOneShot(keysound);
				haskey1 = true;
				Destroy(GameObject.Find("BoxKey1"));
			}
			if (hit.collider.gameObject.name == "BoxKey2") {
				audio.PlayOneShot(keysound);
				haskey2 = true;
				Destroy(GameObject.Find("BoxKey2"));
			}
			if (hit.collider.gameObject.name == "ChapelKey") {
				audio.PlayOneShot(keysound);
				haschapelkey = true;
				Destroy(GameObject.Find("ChapelKey"));
			}
			// Both box lids are locked until their key flag is set; without it, the locked sound
			// plays and nothing animates.
			if (hit.collider.gameObject.name == "BoxLid") if (haskey1) {
				audio.PlayOneShot(boxopensound);
				GameObject.Find("BoxLidHinge").animation.Play();
			}
			 else audio.PlayOneShot(lockedsound);
			if (hit.collider.gameObject.name == "BoxLid2") if (haskey2) {
				audio.PlayOneShot(boxopensound);
				GameObject.Find("BoxLidHinge").animation.Play();
			}
			 else audio.PlayOneShot(lockedsound);
			// Enabling DistanceText also hides the Click cursor in OnGUI, which draws that icon
			// only while the component is disabled.
			if (hit.collider.gameObject.tag == "Click") hit.collider.gameObject.GetComponent<DistanceText>().enabled = true;
			// A recharge sets the battery to 1 and sets the charge overlay alpha to 0.4.
			if (hit.collider.gameObject.tag == "Recharge") {
				audio.PlayOneShot(chargesound);
				DisplayGUI.chargealpha = 0.4F;
				FlashlightOnOff.battery = 1;
			}
			if (hit.collider.gameObject.tag == "Button") {
				audio.PlayOneShot(buttonsound);
				// Toggles pressed, so each use flips the button between its two states.
				hit.collider.gameObject.GetComponent<PressButton>().pressed = !hit.collider.gameObject.GetComponent<PressButton>().pressed;
			}
		}
	}
}

/// <summary>
/// OnGUI can run more than once per frame, and each call repeats the raycast, so the cursor follows
/// the current aim independently of Update.
/// </summary>
public virtual void OnGUI() {
	float BASE_W = 1280;
	float BASE_H = 1024;
	Vector3 scale;
	Vector3 forward = transform.TransformDirection(Vector3.forward);
	RaycastHit hit;
	// GUI drawing is scaled from a fixed 1280x1024 layout; for example, at 1920x1080 scale.x is
	// 1.5 and scale.y is about 1.055, so layout coordinates stretch to fill the screen.
	scale.x = Screen.width / BASE_W;
	scale.y = Screen.height / BASE_H;
	scale.z = 1;
	// The previous matrix is saved here and restored at the end, so later GUI drawing is not
	// scaled.
	Matrix4x4 OrigMat = GUI.matrix;
	GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,scale);
	if (Physics.Raycast(transform.position,forward,out hit,range)) {
		// The rectangle from (632,504) to (648,520) is a 16x16 square centred on (640,512), the
		// middle of the base layout, so after scaling it sits at screen centre. A collider has a
		// single tag, so at most one icon is drawn; Use and Button share cursortex4.
		if (hit.collider.gameObject.tag == "Click" && !hit.collider.gameObject.GetComponent<DistanceText>().enabled) GUI.DrawTexture(Rect.MinMaxRect(632,504,648,520),cursortex);
		if (hit.collider.gameObject.tag == "Door") GUI.DrawTexture(Rect.MinMaxRect(632,504,648,520),cursortex2);
		if (hit.collider.gameObject.tag == "Recharge") GUI.DrawTexture(Rect.MinMaxRect(632,504,648,520),cursortex3);
		if (hit.collider.gameObject.tag == "Use") GUI.DrawTexture(Rect.MinMaxRect(632,504,648,520),cursortex4);
		if (hit.collider.gameObject.tag == "Button") GUI.DrawTexture(Rect.MinMaxRect(632,504,648,520),cursortex4);
	}
	GUI.matrix = OrigMat;
}

}
