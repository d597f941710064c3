using UnityEngine;

[System.Serializable]
public class AnimatedTexture : MonoBehaviour
{
	public int uvAnimationTileX = 5; //Here you can place the number of columns of your sheet. 
	public int uvAnimationTileY = 1; //Here you can place the number of rows of your sheet. 
	public float framesPerSecond = 10.0f;
	
// Update is called once per frame
public virtual void Update (){
    int index = (int)(Time.time*framesPerSecond);

    // Wraps the frame index to the sheet; a 5x1 sheet at 10 fps repeats every 0.5 seconds.
    index = index % (uvAnimationTileX*uvAnimationTileY);
   
    float size = 1.0f/uvAnimationTileX;
    float size2 = 1.0f/uvAnimationTileY;
   
    // Rows count down from the top because UV v starts at the bottom. Index 7 on 5 columns is
    // column 2, row 1.
    var uOffset = new Vector2(size * (index % uvAnimationTileX),1.0f-size2-(Mathf.Floor(index/uvAnimationTileX))*size2);

    renderer.material.SetTextureOffset("_MainTex", uOffset);
    renderer.material.SetTextureScale("_MainTex", new Vector2(1000, 1000));
}
}
