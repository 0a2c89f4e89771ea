/*
 * Runs a five-step flamethrower damage upgrade. The button handler only moves lvl to the next
 * target level. Update then takes that level's price from Gamemaneger.score, sets the static
 * FlameDPS and shows the next price once the player can afford it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Buying is split in two: the button raises lvl, then Update charges the gold for that level and
/// raises DPS.
/// </summary>
public class FlameThrowerUpg : MonoBehaviour
{
    /// <summary>
    /// lvl starts at 0 with each scene load, so Start resets the static FlameDPS there.
    /// </summary>
    public int lvl =0;
    /// <summary>
    /// Each flag records that its level has been paid for. Update therefore never charges the same
    /// level twice, and the button handler uses it to let lvl advance past that level.
    /// </summary>
    public bool FirstUpgrade;
    public bool SecondeUpgrade;
    public bool ThirdUpgrade;
    public bool ForthUpgrade;
    public bool FifthUpgrade;
    public static float FlameDPS;
    public Text Cost;
   
    void Start()
    {
        if (lvl == 0)
        {
            FlameDPS = 12f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (lvl == 0)
        {
            Cost.text = "Cost 700$";
        }
        // Example: with score 800 and lvl set to 1, this block leaves score at 100, sets FlameDPS
        // to 14 and shows the 1400 price. Level 2 then waits here until score reaches 1400.
        if (Gamemaneger.score >= 700 && lvl == 1 && FirstUpgrade == false)
        {
            Cost.text = "Cost 1400$";
            Gamemaneger.score -= 700;
            FlameDPS = 14f;
            FirstUpgrade = true; 
        }
        if (Gamemaneger.score >= 1400 && lvl == 2 && SecondeUpgrade == false )
        {
            Cost.text = "Cost 2100$";
            Gamemaneger.score -= 1400;
            FlameDPS = 16f;
            SecondeUpgrade = true; 
        }
        if (Gamemaneger.score >= 2100 && lvl == 3 && ThirdUpgrade == false )
        {
            Cost.text = "Cost 2800$";
            Gamemaneger.score -= 2100;
            FlameDPS = 18f;
            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 2800 && lvl == 4 && ForthUpgrade == false)
        {
            Cost.text = "Cost 3500$";
            Gamemaneger.score -= 2800;
            FlameDPS = 20f;
            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 3500 && lvl == 5 && FifthUpgrade == false)
        {
            Cost.text = "MaxLevelReached !";
            Gamemaneger.score -= 3500;
            FlameDPS = 22f;
            FifthUpgrade = true;
        }
    }
    /// <summary>
    /// The score checks here are much lower than the prices Update charges, so lvl can be raised
    /// before the player can afford it. The ifs run in order, so lvl ends at the highest level
    /// whose earlier upgrade is already paid.
    /// </summary>
    public void UpgradeFlameThrowerDPS()
    {
        if (Gamemaneger.score >= 50 && FirstUpgrade == false && !Gamemaneger.Pause)
        {
            lvl = 1;
        }
        if (Gamemaneger.score >= 85 && FirstUpgrade == true && !Gamemaneger.Pause)
        {
            lvl = 2;
        }
        if (Gamemaneger.score >= 150 && SecondeUpgrade == true && !Gamemaneger.Pause)
        {
            lvl = 3;
        }
        if (Gamemaneger.score >= 285 && ThirdUpgrade == true && !Gamemaneger.Pause)
        {
            lvl = 4;
        }
        if (Gamemaneger.score >= 485 && ForthUpgrade == true && !Gamemaneger.Pause)
        {
            lvl = 5;
        }
    }
}
