/*
 * Plays a sound when created unless muted, and keeps its volume and mute in step with Gamemaneger.
 * When a skeleton enters, it turns on both gas particle emitters and schedules its own removal.
 */
using UnityEngine;

public class PoisenMineRadius : MonoBehaviour {
    public ParticleSystem PoisenGas;
    public ParticleSystem PoisenGasexp;

    // Use this for initialization
    void Start () {

        if(!Gamemaneger.Mute)
        {
            AudioSource song = GetComponent<AudioSource>();
            song.Play();
        }

       

    }

    // Update is called once per frame
    void Update () {
        AudioSource song = GetComponent<AudioSource>();
        song.volume = Gamemaneger.Volume;
        if (Gamemaneger.Mute)
        {
            song.mute = true;
        }
        else
        {
            if (!Gamemaneger.Mute)
            {
                song.mute = false;
            }


        }

    }

    /// <summary>
    /// EmissionModule is a handle onto its particle system, so setting enabled on the local copy
    /// changes the system. Each skeleton entry calls Destroy again with 20 s.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        ParticleSystem.EmissionModule em;
        em = PoisenGas.emission;

        ParticleSystem.EmissionModule em2;
        em2 = PoisenGasexp.emission;
        if (col.tag == "Skeleton")
        {
            
            Destroy(gameObject, 20);
            em.enabled = true;
            em2.enabled = true;
        }
    }

}
