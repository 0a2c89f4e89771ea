using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Buying is split in two: the button raises lvl and DPS, then Update charges the gold for that
/// level.
/// </summary>
public class FlameThrowerUpg : MonoBehaviour
{
    /// <summary>
    /// Static, so lvl and FlameDPS outlive this object; Start resets DPS only while lvl is 0.
    /// </summary>
    public static int lvl =0;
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
            string cost = "Cost 700$";
            Cost.text = cost.ToString();
        }
        // Each flag lets a level be charged once; without enough gold, the charge waits for a
        // later frame.
        if (Gamemaneger.score >= 700 && lvl == 1 && FirstUpgrade == false)
        {
            string cost = "Cost 1400$";
            Cost.text = cost.ToString();
            Gamemaneger.score -= 700;
            FirstUpgrade = true; 
        }
        if (Gamemaneger.score >= 1400 && lvl == 2 && SecondeUpgrade == false )
        {
            string cost = "Cost 2100$";
            Cost.text = cost.ToString();
            Gamemaneger.score -= 1400;
            SecondeUpgrade = true; 
        }
        if (Gamemaneger.score >= 2100 && lvl == 3 && ThirdUpgrade == false )
        {
            string cost = "Cost 2800$";
            Cost.text = cost.ToString();
            Gamemaneger.score -= 2100;
            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 2800 && lvl == 4 && ForthUpgrade == false)
        {
            string cost = "Cost 3500$";
            Cost.text = cost.ToString();
            Gamemaneger.score -= 2800;
            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 3500 && lvl == 5 && FifthUpgrade == false)
        {
            string cost = "MaxLevelReached !";
            Cost.text = cost.ToString();
            Gamemaneger.score -= 3500;
            FifthUpgrade = true;
        }
    }
    /// <summary>
    /// The checks are not exclusive, so later ones overwrite earlier ones: with FirstUpgrade and
    /// SecondeUpgrade set, one click ends at lvl 3. Nothing happens while paused.
    /// </summary>
    public void UpgradeFlameThrowerDPS()
    {
        if (Gamemaneger.score >= 50 && FirstUpgrade == false && !Gamemaneger.Pause)
        {
            FlameDPS = 14f;
            lvl = 1;
        }
        if (Gamemaneger.score >= 85 && FirstUpgrade == true && !Gamemaneger.Pause)
        {
            FlameDPS = 16f;
            lvl = 2;
        }
        if (Gamemaneger.score >= 150 && SecondeUpgrade == true && !Gamemaneger.Pause)
        {
            FlameDPS = 18f;
            lvl = 3;
        }
        if (Gamemaneger.score >= 285 && ThirdUpgrade == true && !Gamemaneger.Pause)
        {
            FlameDPS = 20f;
            lvl = 4;
        }
        if (Gamemaneger.score >= 485 && ForthUpgrade == true && !Gamemaneger.Pause)
        {
            FlameDPS = 22f;
            lvl = 5;
        }
    }
}
