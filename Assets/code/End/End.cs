/*
 * Once a collider named EndTrigger touches this object, it casts a ray forward each frame. After
 * the ray hits EndWall, a count of one second, advanced only on frames the ray hits something,
 * blacks out FadeIn2, moves the player clone and loads scene 15.
 */
using UnityEngine;

[System.Serializable]
public class End : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool doend = false;
	
	public bool starttimer = false;
	public float timer;
	
	public End() {
	}
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if(doend)
		{
			Vector3 fwd = transform.TransformDirection(Vector3.forward);
			RaycastHit hit = new RaycastHit();
			if(Physics.Raycast(transform.position, fwd, out hit, 1000))
			{
				if(hit.collider.gameObject.name == "EndWall")
				starttimer = true;
				if(starttimer)
				{
					timer += Time.deltaTime;
					if(timer > 1)
					{
						FadeIn2.fadein = 1;
						GameObject.Find("Player(Clone)").transform.position = new Vector3(401, 73.5f, 909.5f);
						starttimer = false;
						Application.LoadLevel(15);
					}
				}
			}
		}
	}
		
	public virtual void OnTriggerEnter(Collider other) {
		if(other.name == "EndTrigger")
		doend = true;
	}
}
