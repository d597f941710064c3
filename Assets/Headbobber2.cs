/*
 * Sways this object's local X on a sine wave while movement input is held, and returns it to
 * midpoint when input stops. It times the wave like Headbobber, but the running swing is much
 * wider.
 */
using UnityEngine;

[System.Serializable]
public class Headbobber2 : MonoBehaviour
{
	private float timer = 0.0f;
	public float bobbingSpeed = 0.18f;
	public float bobbingAmount = 0.2f;
	public float midpoint;
	
	
	public virtual void Update()
	{
		float waveslice = 0.0f;
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		float total;
		
		if (Mathf.Abs(horizontal) == 0 && Mathf.Abs(vertical) == 0)
		timer = 0.0f;
		else
		{
			if(RunButton.running)
			{
				// Full stamina gives speed 0.15 and amount 1.5. Empty stamina gives 0.05 and 1.4,
				// so tiredness mostly slows the sway.
				bobbingSpeed = 0.15f - ((1 - RunButton.stamina) / 10);
				bobbingAmount = 1.5f - ((1 - RunButton.stamina) / 10);
			}
			else
			{
				bobbingSpeed = 0.08f;
				bobbingAmount = 0.3f;
			}
			waveslice = Mathf.Sin(timer);
			// The phase advances per 60 fps frame and wraps at 2π.
			timer = timer + bobbingSpeed * (Time.deltaTime * 60);	
			if (timer > Mathf.PI * 2)
			{
				timer = timer - (Mathf.PI * 2);
			}
		}
		if (waveslice != 0)
		{
			total = waveslice * bobbingAmount;
			// The swing scales with combined input strength clamped to 1, so half-pressed forward
			// halves it.
			total = (Mathf.Abs(horizontal) + Mathf.Abs(vertical));
			total = Mathf.Clamp (total, 0.0f, 1.0f);
			total = total * waveslice * bobbingAmount;
			float translateX = midpoint + total;
			transform.localPosition = new Vector3(translateX, transform.localPosition.y, transform.localPosition.z);
		
		}
		else
		{
			float translateXNot = midpoint;
			transform.localPosition = new Vector3(translateXNot, transform.localPosition.y, transform.localPosition.z); 
		}

	}
}
