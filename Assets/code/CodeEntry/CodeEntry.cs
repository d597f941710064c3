/*
 * Sets open each frame when all four PressButton states match the pattern in b1c to b4c. It clears
 * open otherwise, so the lock closes again if any button changes.
 */
using UnityEngine;

[System.Serializable]
public class CodeEntry : MonoBehaviour
{
	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public GameObject b4;
	public bool b1c = true;
	public bool b2c = true;
	public bool b3c = true;
	public bool b4c = true;
	public bool open = false;
	
	public virtual void Start(){
		
	}
	
	public virtual void Update()
	{
		if(b1.GetComponent<PressButton>().pressed == b1c && b2.GetComponent<PressButton>().pressed == b2c && b3.GetComponent<PressButton>().pressed == b3c && b4.GetComponent<PressButton>().pressed == b4c)
		open = true;
		else
		open = false;
	}
}
