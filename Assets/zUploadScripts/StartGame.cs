/*
 * Clicking this object's collider starts a fade that darkens the screen with darktex, lowers the
 * listener volume and finally loads level 1.
 */
using System;
using UnityEngine;
[System.Serializable]
public class StartGame : MonoBehaviour
{
    public Texture2D darktex;
    public Color myColor;
    public float fade;
    public bool fadetrue;
    public GameObject cam;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        fadetrue = true;
    }

    public virtual void OnGUI()
    {
        if (fadetrue)
        {
            // Each OnGUI call adds deltaTime/12, reaching 1 after 12 seconds of calls. OnGUI can
            // run more than once per frame, which can shorten that time.
            fade += Time.deltaTime / 12;
            AudioListener.volume = 1 - fade;
            myColor.a = fade;
            GUI.color = myColor;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), darktex);
            // Volume reaches zero and the overlay becomes opaque just as the level loads.
            if (fade > 1)
                Application.LoadLevel(1);
        }
    }
}
