using System;
using UnityEngine;
[System.Serializable]
public class SetFontFilteringMode : MonoBehaviour
{
    public Font font;
    // Use this for initialization
    public virtual void Start()
    {
        // This changes the font's shared texture, so all text using this font renders unsmoothed.
        font.material.mainTexture.filterMode = FilterMode.Point;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
