/*
 * Plays this object's AudioSource on a repeating timer and keeps its volume and mute matched to
 * the Gamemaneger settings every frame. RepeatSound checks the mute flag again before playing, so
 * a muted game skips that play.
 */
using UnityEngine;

public class MonterSound2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The first call comes after 250 seconds, then one every 300 seconds.
        InvokeRepeating("RepeatSound", 250, 300);
    }

    // Update is called once per frame
    void Update()
    {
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
    void RepeatSound()
    {
        if (Gamemaneger.Mute == false)
        {
            AudioSource Sound = GetComponent<AudioSource>();

            Sound.Play();
        }
    }
}
