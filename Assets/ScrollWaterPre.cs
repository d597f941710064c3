/*
 * Each frame, advances two texture offsets at separate rates and applies them to two named texture
 * slots of one material on the attached renderer.
 */
using UnityEngine;
  
public class ScrollWaterPre : MonoBehaviour 
{
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public Vector2 uvAnimationRateNormal = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";
	public string textureName2 = "_BumpMap";
			
	Vector2 uvOffset = Vector2.zero;
	Vector2 uvOffset2 = Vector2.zero;
	public int materialIndex = 0;
		
	void LateUpdate() 
	{
		// Offsets keep advancing while the renderer is disabled; at 60 fps a rate of (1, 0) adds
		// about 0.0167 to x.
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		uvOffset2 += ( uvAnimationRateNormal * Time.deltaTime );
		if(renderer.enabled)
		{
			renderer.materials[materialIndex].SetTextureOffset( textureName, uvOffset );
			renderer.materials[materialIndex].SetTextureOffset( textureName2, uvOffset2 );
		}
    }
}
