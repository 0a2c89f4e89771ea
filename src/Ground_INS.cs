/*
 * Places shop mines on the ground where the player clicks, and runs their cooldowns and cooldown
 * bars. A selection flag in ScrollShopButtons picks the mine. OnMouseDown checks the score cost
 * and that the mine's cooldown is over, then spawns the mine, charges the score, restarts the
 * cooldown from CoolDownReduction and clears the selection. Update counts each running cooldown
 * down, refreshes the fill images and keeps this AudioSource in step with Gamemaneger's volume and
 * mute.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ground_INS : MonoBehaviour
{

    Vector3 location_to_spawn;
    public GameObject EXPMINE;
    public GameObject StunMINE;
    public GameObject SlowMINE;
    public GameObject PoisenMINE;
    public GameObject DefBlastMINE;
    public GameObject FireUnderTower;
    public GameObject Metoer;
    public float ExpMCD;
    /// <summary>
    /// Remaining cooldown seconds per mine; zero or below means the mine is ready.
    /// </summary>
    public float StMCD, SMCD, PMCD, RPCD;

    public Image RpCoolDown;
    public Image EXPCoolDown;
    public Image StunCoolDown;
    public Image PoisenCoolDown;
    public Image SlowCoolDown;

    float SoundTime;

    // Use this for initialization
    void Start()
    {
        // Plays the sound at once and again every 300 s, each time only if not muted.
        InvokeRepeating("RepeatSound", 0F, 300F);
    }

    // Update is called once per frame
    void Update()
    {

        // Each cooldown falls by Time.deltaTime while above 0, so it can end slightly below 0. It
        // stays frozen while Gamemaneger holds timeScale at 0.
        if (ExpMCD > 0)
        {
            EXtimer();
        }
        if (StMCD > 0)
        {
            STtimer();
        }
        if (SMCD > 0)
        {
            SLtimer();
        }
        if (PMCD > 0)
        {
            POtimer();
        }
        if (RPCD > 0)
        {
            RPtimer();
        }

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

        // Fill is remaining over full cooldown, so 3 s left of 6 s gives 0.5.
        RpCoolDown.fillAmount =  RPCD/CoolDownReduction.RPCD;
        StunCoolDown.fillAmount = StMCD / CoolDownReduction.StMCD;
        EXPCoolDown.fillAmount = ExpMCD / CoolDownReduction.ExpMCD;
        SlowCoolDown.fillAmount = SMCD / CoolDownReduction.SMCD;
        PoisenCoolDown.fillAmount = PMCD / CoolDownReduction.PMCD;
    }

    void OnMouseDown()
    {
        // Only the x of the click is used; every mine is placed at y -12.4 and z -4.36.
        location_to_spawn = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // The selection flag is cleared only after a successful purchase. A click with too little
        // score or a running cooldown keeps the mine selected for the next click.
        if (ScrollShopButtons.EXPMINEToBe_instantiated)
        {
            // Costs are 200 here, 180 StunMINE, 300 SlowMINE, 270 PoisenMINE and 200 DefBlastMINE.
            // For example, a score of 250 buys this one and leaves 50.
            if (Gamemaneger.score >= 200 && ExpMCD <= 0)
            {
                Instantiate(EXPMINE, new Vector3(location_to_spawn.x, -12.4f, -4.36f), Quaternion.identity);
                Gamemaneger.score -= 200;
                ExpMCD = CoolDownReduction.ExpMCD;
                ScrollShopButtons.EXPMINEToBe_instantiated = false;
            }
        }

        if (ScrollShopButtons.StunMINEToBe_instantiated)
        {
            if (Gamemaneger.score >= 180 && StMCD <= 0)
            {
                Instantiate(StunMINE, new Vector3(location_to_spawn.x, -12.4f, -4.36f), Quaternion.identity);
                Gamemaneger.score -= 180;
                StMCD = CoolDownReduction.StMCD;
                ScrollShopButtons.StunMINEToBe_instantiated = false;
            }
        }

        if (ScrollShopButtons.SlowMINEToBe_instantiated)
        {
            if (Gamemaneger.score >= 300 && SMCD <= 0)
            {
                Instantiate(SlowMINE, new Vector3(location_to_spawn.x, -12.4f, -4.36f), Quaternion.identity);
                Gamemaneger.score -= 300;
                SMCD = CoolDownReduction.SMCD;
                ScrollShopButtons.SlowMINEToBe_instantiated = false;
            }
        }

        if (ScrollShopButtons.PoisenMINEToBe_instantiated)
        {
            if (Gamemaneger.score >= 270 && PMCD <= 0)
            {
                Instantiate(PoisenMINE, new Vector3(location_to_spawn.x, -12.4f, -4.36f), Quaternion.identity);
                Gamemaneger.score -= 270;
                PMCD = CoolDownReduction.PMCD;
                ScrollShopButtons.PoisenMINEToBe_instantiated = false;
            }
        }

        if (ScrollShopButtons.DefBlastMINEToBe_instantiated)
        {
            if (Gamemaneger.score >= 200 && RPCD <= 0)
            {
                Instantiate(DefBlastMINE, new Vector3(location_to_spawn.x, -12.4f, -4.36f), Quaternion.identity);
                Gamemaneger.score -= 200;
                RPCD = CoolDownReduction.RPCD;
                ScrollShopButtons.DefBlastMINEToBe_instantiated = false;
            }
        }

    }
    
    // timers
    void EXtimer()
    {
        ExpMCD -= Time.deltaTime;
    }

    void STtimer()
    {
        StMCD -= Time.deltaTime;
    }

    void SLtimer()
    {
        SMCD -= Time.deltaTime;
    }

    void POtimer()
    {
        PMCD -= Time.deltaTime;
    }

    void RPtimer()
    {
        RPCD -= Time.deltaTime;
    }

    void Soundtimer()
    {
        SoundTime -= Time.deltaTime;
    }

    /// <summary>
    /// Called by InvokeRepeating; while muted the play is skipped, but the schedule continues.
    /// </summary>
    void RepeatSound()
    {
        if(!Gamemaneger.Mute)
        {
            AudioSource song = GetComponent<AudioSource>();
            song.Play();
        }
        
    }

}
