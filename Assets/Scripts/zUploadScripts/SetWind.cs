/*
 * On a random interval of 5 to 10 seconds, picks a new target wind strength from 0.1 to 10. It
 * eases windstrength toward that target at one unit per second, then maps the strength onto two
 * sounds, dust colour and terrain grass waving.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SetWind : MonoBehaviour
{
    public AudioSource WSound;
    public AudioSource WSound2;
    public Terrain ter;
    public float windstrength = 0f;
    public float windtarget;
    public float timer = 0f;
    public float randomtime = 0f;
    public Color dustcolor;
    public ParticleSystem dust;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        timer += Time.deltaTime;
        if (timer > randomtime)
        {
            randomtime = UnityEngine.Random.Range(5f, 10f);
            windtarget = UnityEngine.Random.Range(0.1f, 10f);
            timer = 0f;
        }
        if (windstrength < windtarget)
            windstrength += Time.deltaTime;
        if (windstrength > windtarget)
            windstrength -= Time.deltaTime;
        // The offsets give zero or negative values below strength 5 for WSound and below 2 for
        // WSound2. Strength 8 gives 0.3 and 0.6.
        WSound.volume = windstrength / 10 - 0.5f;
        WSound2.volume = windstrength / 10 - 0.2f;
        dustcolor = new Color(windstrength / 10 - 0.2f, windstrength / 10 - 0.2f, windstrength / 10 - 0.2f);
        dust.startColor = dustcolor;
        // The strength is pinned to 10 after the sounds and dust are set. For that frame they use
        // the eased value while the grass uses 10.
        if (SetLightLevel.timeofday > 3)
            windstrength = 10f;
        ter.terrainData.wavingGrassStrength = windstrength;
    }
}
