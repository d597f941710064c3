/*
 * Spawns the player prefab and a flashlight once per run. The static flag is never cleared in this
 * code, so a later instance in any scene spawns nothing.
 */
using UnityEngine;

[System.Serializable]
public class CreatePlayer : MonoBehaviour
{
	public GameObject prefab;
	public GameObject flash;
	
	[System.NonSerialized]
	public static bool doesexist = false;
		
	public GameObject playermake;
	
	public virtual void Start()
	{
		if (doesexist == false)
		{
			playermake = (GameObject)Instantiate(prefab, new Vector3(584, 127, 425), Quaternion.Euler(0, -90, 0));
			Instantiate(flash, new Vector3(0, 0, 0), Quaternion.identity);
			doesexist = true;
		
		}
	}
	
	public virtual void Update(){
	}
	
	public virtual void OnLevelWasLoaded(int level)
	{
	}
}
