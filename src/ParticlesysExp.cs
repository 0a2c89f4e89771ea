/*
 * Removes its own object three seconds after spawn and plays its sound once unless muted. Each
 * frame it keeps emission on and sets the audio half a unit below the global volume.
 */
using UnityEngine;

public class ParticlesysExp : MonoBehaviour
{
    public ParticleSystem BombExplosion;
    // Start is called before the first frame update
    void Start()
    {
        // A delayed Destroy only schedules the removal, so the sound below still starts.
        Destroy(this.gameObject, 3);

        if (Gamemaneger.Mute == false)
        {
            AudioSource Sound = GetComponent<AudioSource>();

            Sound.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        {
            AudioSource music = GetComponent<AudioSource>();

            // Sets the volume below the global level: a Volume of 0.8 gives 0.3.
            music.volume = Gamemaneger.Volume - 0.5f;

            if (Gamemaneger.Mute == true)
            {
                music.mute = true;
            }
            else if (Gamemaneger.Mute == false)
            {
                music.mute = false;

            }

        }

        var emission = BombExplosion.emission;
        emission.enabled = true;
    }
}
