/*
 * Runs the tower shop. Button handlers pick one item by setting a public static flag, and only the
 * flamethrower and the timed regen charge score here, while Update drains their two cooldowns and
 * fills their cooldown images. Each select method needs enough Gamemaneger.score and no pause,
 * then sets its own flag and clears the other seven, so these handlers leave at most one flag set.
 * The regen purchase starts the TowerRegen coroutine, which heals the tower by a shrinking amount
 * each second, and Update pulls health above BaseHealth back to the current level's cap every
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScrollShopButtons : MonoBehaviour {

    private GameObject Tower;

    private TowerHealth TH;

    /// <summary>
    /// These flags are static so any script can read the current selection, and Start clears them
    /// all because static values outlive a scene reload.
    /// </summary>
    public static bool EXPMINEToBe_instantiated;

    public static bool StunMINEToBe_instantiated;

    public static bool SlowMINEToBe_instantiated;

    public static bool PoisenMINEToBe_instantiated;

    public static bool DefBlastMINEToBe_instantiated;

    public static bool FireUnderTowerToBe_instantiated;

    public static bool TowerHealthRegen_instantiated;

    public static bool Meteor_instantiated;

    /// <summary>
    /// Seconds left before the flamethrower can be bought again. A purchase sets it to
    /// CoolDownReduction.FlameThrowerCD, and Update counts it down only while it is above zero, so
    /// it can stop slightly below zero.
    /// </summary>
    public float FireUnderTowerCD;

    public float TowerRegenCD;

    /// <summary>
    /// Heal applied on the next regen tick; the coroutine lowers it by one after each one-second
    /// wait and stops when it reaches zero.
    /// </summary>
    private float Tower_Regen;

    public Image RegenCD;

    public Image FlameThrowerCD;

    public GameObject FireUnderTowerInstance;

    /// <summary>
    /// Caches the tower's health component; if no object is tagged "Tower", the GetComponent call
    /// throws.
    /// </summary>
    void Awake() {
        Tower = GameObject.FindGameObjectWithTag("Tower");
        TH = Tower.GetComponent<TowerHealth>();
    }

    // Start is called before the first frame update
    void Start() {
        SlowMINEToBe_instantiated = false;
        EXPMINEToBe_instantiated = false;
        StunMINEToBe_instantiated = false;
        PoisenMINEToBe_instantiated = false;
        DefBlastMINEToBe_instantiated = false;
        FireUnderTowerToBe_instantiated = false;
        TowerHealthRegen_instantiated = false;
        Meteor_instantiated = false;
    }

    // Update is called once per frame
    void Update() {

        // Fraction of the cooldown left: 1 right after a purchase, falling to 0, so 3 of 12
        // seconds left gives 0.25. Image.fillAmount is clamped to 0..1, so a slightly negative
        // timer shows as empty.
        RegenCD.fillAmount = (TowerRegenCD / CoolDownReduction.TowerRegenCD);

        FlameThrowerCD.fillAmount = (FireUnderTowerCD / CoolDownReduction.FlameThrowerCD);


        if (TowerRegenCD > 0) {
            TowerRegentimer();
        }

        if (FireUnderTowerCD > 0) {
            FlameThrowerTimer();
        }

        // Health above BaseHealth is reset to the cap for the current Healthlvl: BaseHealth (300),
        // 400, 500, 700, 1000 and 1500 for levels 0 to 5. Any other level is not capped.
        if (TowerHealthUpg.BaseHealth < TH.currentHealth && TowerHealthUpg.Healthlvl == 0) {
            TH.currentHealth = TowerHealthUpg.BaseHealth;
        }

        if (TowerHealthUpg.BaseHealth < TH.currentHealth && TowerHealthUpg.Healthlvl == 1) {
            TH.currentHealth = 400;
        }

        if (TowerHealthUpg.BaseHealth < TH.currentHealth && TowerHealthUpg.Healthlvl == 2) {
            TH.currentHealth = 500;
        }

        if (TowerHealthUpg.BaseHealth < TH.currentHealth && TowerHealthUpg.Healthlvl == 3) {
            TH.currentHealth = 700;
        }

        if (TowerHealthUpg.BaseHealth < TH.currentHealth && TowerHealthUpg.Healthlvl == 4) {
            TH.currentHealth = 1000;
        }

        if (TowerHealthUpg.BaseHealth < TH.currentHealth && TowerHealthUpg.Healthlvl == 5) {
            TH.currentHealth = 1500;
        }

    }

    /// <summary>
    /// The mine handlers differ only in their flag and score threshold (explosive 200, stun 180,
    /// slow 300, poison 270, def blast 200), and none of them deducts score.
    /// </summary>
    public void ExpMineSelect() {
        if (Gamemaneger.score >= 200 && Gamemaneger.Pause == false) {
            EXPMINEToBe_instantiated = true;
            TowerHealthRegen_instantiated = false;
            FireUnderTowerToBe_instantiated = false;
            DefBlastMINEToBe_instantiated = false;
            StunMINEToBe_instantiated = false;
            SlowMINEToBe_instantiated = false;
            PoisenMINEToBe_instantiated = false;
            Meteor_instantiated = false;
        }
    }

    public void StuneMineSelect() {
        if (Gamemaneger.score >= 180 && Gamemaneger.Pause == false) {
            StunMINEToBe_instantiated = true;
            TowerHealthRegen_instantiated = false;
            FireUnderTowerToBe_instantiated = false;
            DefBlastMINEToBe_instantiated = false;
            EXPMINEToBe_instantiated = false;
            SlowMINEToBe_instantiated = false;
            PoisenMINEToBe_instantiated = false;
            Meteor_instantiated = false;
        }
    }

    public void SlowMineSelect() {
        if (Gamemaneger.score >= 300 && Gamemaneger.Pause == false) {
            SlowMINEToBe_instantiated = true;
            TowerHealthRegen_instantiated = false;
            FireUnderTowerToBe_instantiated = false;
            DefBlastMINEToBe_instantiated = false;
            StunMINEToBe_instantiated = false;
            EXPMINEToBe_instantiated = false;
            PoisenMINEToBe_instantiated = false;
            Meteor_instantiated = false;
        }
    }

    public void PoisenMineSelect() {
        if (Gamemaneger.score >= 270 && Gamemaneger.Pause == false) {
            PoisenMINEToBe_instantiated = true;
            TowerHealthRegen_instantiated = false;
            FireUnderTowerToBe_instantiated = false;
            DefBlastMINEToBe_instantiated = false;
            SlowMINEToBe_instantiated = false;
            StunMINEToBe_instantiated = false;
            EXPMINEToBe_instantiated = false;
            Meteor_instantiated = false;
        }
    }

    public void DefBlastSelect() {
        if (Gamemaneger.score >= 200 && Gamemaneger.Pause == false) {
            DefBlastMINEToBe_instantiated = true;
            TowerHealthRegen_instantiated = false;
            FireUnderTowerToBe_instantiated = false;
            PoisenMINEToBe_instantiated = false;
            SlowMINEToBe_instantiated = false;
            StunMINEToBe_instantiated = false;
            EXPMINEToBe_instantiated = false;
            Meteor_instantiated = false;
        }
    }

    public void FireUnderTowerSelect() {
        if (Gamemaneger.Pause == false && Gamemaneger.score >= 400) {
            FireUnderTowerToBe_instantiated = true;
            TowerHealthRegen_instantiated = false;
            DefBlastMINEToBe_instantiated = false;
            PoisenMINEToBe_instantiated = false;
            SlowMINEToBe_instantiated = false;
            StunMINEToBe_instantiated = false;
            EXPMINEToBe_instantiated = false;
            Meteor_instantiated = false;
        }
        // This is checked apart from the selection above, so a flag already set can still buy. A
        // purchase needs score of at least 400 and an expired cooldown, spawns the fire object at
        // a fixed world position, subtracts 400 and restarts the cooldown.
        if (FireUnderTowerToBe_instantiated && Gamemaneger.score >= 400 && FireUnderTowerCD <= 0) {
            Instantiate(FireUnderTowerInstance, new Vector3(-42f, -10f, -4.46f), Quaternion.identity);
            Gamemaneger.score -= 400;
            FireUnderTowerCD = CoolDownReduction.FlameThrowerCD;
        }
    }

    public void TowerHealthRegenSelect() {
        if (Gamemaneger.score >= 600 && Gamemaneger.Pause == false) {
            TowerHealthRegen_instantiated = true;
            DefBlastMINEToBe_instantiated = false;
            FireUnderTowerToBe_instantiated = false;
            PoisenMINEToBe_instantiated = false;
            SlowMINEToBe_instantiated = false;
            StunMINEToBe_instantiated = false;
            EXPMINEToBe_instantiated = false;
            Meteor_instantiated = false;
        }
        // Spends 600 score and starts the cooldown before healing begins; the first tick heals 16
        // at level 0 and TowerRegenUpg.RegenAmount otherwise.
        if (TowerHealthRegen_instantiated && Gamemaneger.score >= 600 && TowerRegenCD <= 0) {
            Gamemaneger.score -= 600;
            TowerRegenCD = CoolDownReduction.TowerRegenCD;
            if (TowerRegenUpg.lvl == 0) {
                Tower_Regen = 16;
            } else {
                if (TowerRegenUpg.lvl != 0) {
                    Tower_Regen = TowerRegenUpg.RegenAmount;
                }
            }
            // Started by name, so renaming TowerRegen breaks this call without a compile error.
            // The coroutine clears IsRegenarating when healing ends.
            StartCoroutine("TowerRegen");
            TowerHealth.IsRegenarating = true;
        }

    }

    /// <summary>
    /// Adds Tower_Regen to health, waits one second, then lowers it by one. Starting at 16, this
    /// heals 16+15+...+1 = 136 over 16 ticks, and Update's cap check can trim any excess.
    /// </summary>
    IEnumerator TowerRegen() {
        if (TowerRegenUpg.lvl == 0) {
            while (Tower_Regen > 0) {
                TH.currentHealth += Tower_Regen;
                yield return new WaitForSeconds(1f);
                Tower_Regen--;
            }
            TowerHealth.IsRegenarating = false;
        } else {
            if(TowerRegenUpg.lvl != 0) {
                while (Tower_Regen > 0) {
                    TH.currentHealth += Tower_Regen;
                    yield return new WaitForSeconds(1f);
                    Tower_Regen--;
                }
                TowerHealth.IsRegenarating = false;
            }
        }
    }

    void FlameThrowerTimer () {
        FireUnderTowerCD -= Time.deltaTime;
    }

    void TowerRegentimer () {
        TowerRegenCD -= Time.deltaTime;
    }

}
