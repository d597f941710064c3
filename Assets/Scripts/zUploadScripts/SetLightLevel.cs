/*
 * Derives a stage from the visit counters kept as statics on UseButton, then applies that stage's
 * ambient light, fog, sunlight colour, rain and music every frame. The stage is published as the
 * static timeofday, which SetFlaresFade, SetStormSoundVol, SetWind and RainSoundVolume read.
 * Because it is recomputed from the visit counters on each Update, any outside change to timeofday
 * lasts only until this script's next Update.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SetLightLevel : MonoBehaviour
{
    /// <summary>
    /// As computed here it ranges from 0 to 4, one point per completed group of visits.
    /// </summary>
    [NonSerialized]
    public static int timeofday = 0;
    public Color dummycolor;
    public virtual void Start()
    {
    }

    public ParticleSystem rain;
    public int dummycount;
    public GameObject nmusic;
    public bool playingnmusic = false;
    public GameObject blocker;
    public GameObject ret;
    public virtual void Update()
    {
        // There are four groups: all four visithouse counters, both visitpower counters,
        // visitchapel and visittunnel. Example: completing every house and the chapel gives 2.
        dummycount = 0;
        if (UseButton.visithouse1 == 1 && UseButton.visithouse2 == 1 && UseButton.visithouse3 == 1 && UseButton.visithouse4 == 1)
            dummycount++;
        if (UseButton.visitpower1 == 1 && UseButton.visitpower2 == 1)
            dummycount++;
        if (UseButton.visitchapel == 1)
            dummycount++;
        if (UseButton.visittunnel == 1)
            dummycount++;
        timeofday = dummycount;
        // Stages 0 and 1 differ only in their ambient and fog colours. Both keep rain off.
        if (timeofday == 0)
        {
            dummycolor = new Color(176 / 255f, 179 / 255f, 191 / 255f);
            RenderSettings.ambientLight = dummycolor;
            dummycolor = new Color(189 / 255f, 190 / 255f, 209 / 255f);
            RenderSettings.fogColor = dummycolor;
            RenderSettings.fogDensity = 0.0025f;
            dummycolor = new Color(180 / 255f, 180 / 255f, 201 / 255f);
            // An object named Sunlight must exist in the scene.
            GameObject.Find("Sunlight").light.color = dummycolor;
            rain.active = false;
            rain.enableEmission = false;
        }
        if (timeofday == 1)
        {
            dummycolor = new Color(146 / 255f, 149 / 255f, 161 / 255f);
            RenderSettings.ambientLight = dummycolor;
            dummycolor = new Color(159 / 255f, 150 / 255f, 189 / 255f);
            RenderSettings.fogColor = dummycolor;
            RenderSettings.fogDensity = 0.0025f;
            dummycolor = new Color(180 / 255f, 180 / 255f, 201 / 255f);
            GameObject.Find("Sunlight").light.color = dummycolor;
            rain.active = false;
            rain.enableEmission = false;
        }
        if (timeofday == 2)
        {
            dummycolor = new Color(55 / 255f, 40 / 255f, 50 / 255f);
            RenderSettings.ambientLight = dummycolor;
            dummycolor = new Color(55 / 255f, 40 / 255f, 40 / 255f);
            RenderSettings.fogColor = dummycolor;
            RenderSettings.fogDensity = 0.003f;
            dummycolor = new Color(40 / 255f, 40 / 255f, 40 / 255f);
            GameObject.Find("Sunlight").light.color = dummycolor;
            rain.active = false;
            rain.enableEmission = false;
            // playingnmusic latches so Play is called once and the clip is not restarted every
            // frame. It is never cleared here, so after the Stop in stage 3 this branch will not
            // call Play again.
            if (playingnmusic == false)
            {
                nmusic.audio.Play();
                playingnmusic = true;
            }
        }
        if (timeofday == 3)
        {
            dummycolor = new Color(15 / 255f, 15 / 255f, 15 / 255f);
            RenderSettings.ambientLight = dummycolor;
            dummycolor = new Color(15 / 255f, 15 / 255f, 15 / 255f);
            RenderSettings.fogColor = dummycolor;
            RenderSettings.fogDensity = 0.003f;
            dummycolor = new Color(15 / 255f, 15 / 255f, 15 / 255f);
            GameObject.Find("Sunlight").light.color = dummycolor;
            // Stage 3 is the only stage that turns rain on and stops the music.
            rain.active = true;
            rain.enableEmission = true;
            nmusic.audio.Stop();
        }
        if (timeofday == 4)
        {
            // Stage 4 blacks out ambient, fog and sunlight, deactivates rain and blocker, and
            // activates ret. It reapplies these every frame while the stage holds.
            dummycolor = new Color(0, 0, 0);
            RenderSettings.ambientLight = dummycolor;
            dummycolor = new Color(0, 0, 0);
            RenderSettings.fogColor = dummycolor;
            RenderSettings.fogDensity = 0.003f;
            dummycolor = new Color(0, 0, 0);
            GameObject.Find("Sunlight").light.color = dummycolor;
            rain.active = false;
            blocker.active = false;
            ret.active = true;
        }
    }
}
