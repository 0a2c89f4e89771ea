/*
 * Launches a meteor stone from a set point when the meteor button is used, charging 2000 score and
 * starting a cooldown shown on an image. Update counts the cooldown down and keeps the AudioSource
 * in step with Gamemaneger's volume and mute. Unless muted, the sound first plays 200 s after
 * Start and then every 300 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class stoneroll : MonoBehaviour {

    static GameObject stone;
    public GameObject stoneinstance;
    public Transform stoneposition;
    public float MeteorCD;
    public Image Meteor_CD;

    // Use this for initialization
    void Start () {
        InvokeRepeating("RepeatSound", 200F, 300F);
    }
	
	// Update is called once per frame
	void Update ()
	{

        if (MeteorCD > 0)
        {
            MeteorTimer();
        }

        // The fill falls from 1 to 0 as the cooldown runs out.
        Meteor_CD.fillAmount = MeteorCD / CoolDownReduction.MeteorCD;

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
    /// With 2000 score and the game running, selecting the meteor clears every other shop
    /// selection. The launch then also needs the cooldown at 0 or below.
    /// </summary>
    public void MeteorSelect()
    {
        if (Gamemaneger.score >= 2000 && !Gamemaneger.Pause)
        {
            ScrollShopButtons.Meteor_instantiated = true;
            ScrollShopButtons.TowerHealthRegen_instantiated = false;
            ScrollShopButtons.DefBlastMINEToBe_instantiated = false;
            ScrollShopButtons.FireUnderTowerToBe_instantiated = false;
            ScrollShopButtons.PoisenMINEToBe_instantiated = false;
            ScrollShopButtons.SlowMINEToBe_instantiated = false;
            ScrollShopButtons.StunMINEToBe_instantiated = false;
            ScrollShopButtons.EXPMINEToBe_instantiated = false;
        }

        if (ScrollShopButtons.Meteor_instantiated)
        {

            if (Gamemaneger.score >= 2000 && MeteorCD <= 0)
            {
                Gamemaneger.score -= 2000;
                stone = Instantiate(stoneinstance, stoneposition.transform.position, Quaternion.identity);
                Rigidbody2D body = stone.GetComponent<Rigidbody2D>();
                // The stone flies right and down, and is removed after 5 s whether or not it hits
                // anything.
                body.velocity = new Vector3(50, -100, 0);
                Destroy(stone, 5);
                MeteorCD = CoolDownReduction.MeteorCD;
                
            }
        }
    }
    void MeteorTimer()
    {
        MeteorCD -= Time.deltaTime;
    }

    void RepeatSound()
    {
        if (!Gamemaneger.Mute)
        {
            AudioSource song = GetComponent<AudioSource>();
            song.Play();
        }

    }
}
