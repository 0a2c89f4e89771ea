/*
 * Removes its own object two seconds after spawn and plays its sound once unless muted. Each frame
 * it keeps emission enabled and copies Gamemaneger's volume and mute to the audio.
 */
using UnityEngine;

public class PlasmaPartSys : MonoBehaviour
{
    public ParticleSystem PlasmaExplosion;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(this.gameObject, 2);

        if (Gamemaneger.Mute == false)
        {
            AudioSource Sound = GetComponent<AudioSource>();

            Sound.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Writes through the emission module struct to the particle system.
        var emission = PlasmaExplosion.emission;
        emission.enabled = true;
        {
            AudioSource music = GetComponent<AudioSource>();

            music.volume = Gamemaneger.Volume;

            if (Gamemaneger.Mute == true)
            {
                music.mute = true;
            }
            else if (Gamemaneger.Mute == false)
            {
                music.mute = false;

            }

        }
    }
}
