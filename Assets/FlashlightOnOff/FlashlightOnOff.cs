/*
 * FlashOnOff toggles the light. A shared battery drains while the light is on, the range shrinks
 * with charge, and the light flickers once the battery is empty.
 */
using UnityEngine;

[System.Serializable]
public class FlashlightOnOff : MonoBehaviour
{
	[System.NonSerialized] 
	public static float battery = 1;
	
	public AudioClip flashnoise;

	public FlashlightOnOff() {
	}
	
	[System.NonSerialized]
	public static bool offalways;
	
	public float Timer;

	
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		if(Input.GetButtonDown("FlashOnOff"))
		{
			audio.PlayOneShot(flashnoise);
			if (light.enabled) 
				light.enabled = false;
			else
				light.enabled = true;
		}
		if(light.enabled)
		battery -= Time.deltaTime / 130;
		if(battery < 0)
		battery = 0;
		
		if(battery > 0)
		light.range = (battery) * 900 + 150;
		
		if(battery == 0)
		{
			Timer += 1*Time.deltaTime;	
			if ( Timer > 0.1f ) 
			{
				Timer = 0;
				// Every 0.1 s, integer Random.Range(0,4) gives 0 to 3, so the range is 100 three
				// times in four and 0 otherwise.
				if(Random.Range(0, 4) < 3)
				light.range = 100; 
		    	else 
				light.range = 0;
		  	}
		}
		
		if(offalways)
		light.enabled = false;
		
	}
}
