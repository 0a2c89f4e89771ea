/*
 * Plays its sound once on spawn unless the game is muted, and removes the object four seconds
 * later. Each frame it keeps the particle emission on and copies Gamemaneger's volume and mute to
 * the audio.
 */
using UnityEngine;

public class ParticleSysMineExp : MonoBehaviour
{
    public ParticleSystem MineExplosion;

    // Start is called before the first frame update
    void Start()
    {
        if (Gamemaneger.Mute == false)
        {
            AudioSource Sound = GetComponent<AudioSource>();

            Sound.Play();
        }

        Destroy(this.gameObject, 4);
    }

    // Update is called once per frame
    void Update()
    { 

        // The emission module is a struct that writes through to the particle system, so setting
        // enabled on this copy needs no assignment back.
        var emission = MineExplosion.emission;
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
