/*
 * Runs a five-level shop upgrade that lowers the shared RealoadDelay from 5 to 4, 3, 2, 1.5 and
 * finally 1. UpgradeRealodDelaylvl, bound to a button, sets the target lvl from score thresholds
 * and earlier purchase flags. Update then deducts the price from Gamemaneger.score once enough is
 * held, applies the new delay and relabels Cost. Prices rise by 800 per level, from 800 to 4000.
 */
using UnityEngine;
using UnityEngine.UI;


public class RelodingDelayUpg : MonoBehaviour
{
    /// <summary>
    /// Static, so other scripts read the current delay without a reference to this component.
    /// </summary>
    public static float RealoadDelay;

    public bool FirstUpgrade;
    public bool SecondeUpgrade;
    public bool ThirdUpgrade;
    public bool ForthUpgrade;
    public bool FifthUpgrade;

    int lvl = 0;

    public Text Cost;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (lvl == 0)
        {
            RealoadDelay = 5f;
            Cost.text = "Cost 800$";
        }

        // Each block runs once: its flag blocks a repeat even though lvl stays the same.
        if (Gamemaneger.score >= 800 && lvl == 1 && FirstUpgrade == false)
        {
            RealoadDelay = 4f;

            Cost.text = "Cost 1600$";

            Gamemaneger.score -= 800;


            FirstUpgrade = true;
        }
        if (Gamemaneger.score >= 1600 && lvl == 2 && SecondeUpgrade == false)
        {
            RealoadDelay = 3f;

            Cost.text = "Cost 2400$";

            Gamemaneger.score -= 1600;


            SecondeUpgrade = true;
        }
        if (Gamemaneger.score >= 2400 && lvl == 3 && ThirdUpgrade == false)
        {
            RealoadDelay = 2f;

            Cost.text = "Cost 3200$";

            Gamemaneger.score -= 2400;


            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 3200 && lvl == 4 && ForthUpgrade == false)
        {
            RealoadDelay = 1.5f;

            Cost.text = "Cost 4000$";

            Gamemaneger.score -= 3200;


            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 4000 && lvl == 5 && FifthUpgrade == false)
        {
            RealoadDelay = 1f;

            Cost.text = "MaxLevelReached !";

            Gamemaneger.score -= 4000;


            FifthUpgrade = true;
        }
    }

    public void UpgradeRealodDelaylvl()
    {
        // These score checks are lower than the prices, so a level can be picked before it is
        // affordable. Update buys it later, when the score reaches the price.
        if (Gamemaneger.score >= 50 && FirstUpgrade == false && Gamemaneger.Pause == false)
        {
            lvl = 1;
        }
        if (Gamemaneger.score >= 85 && FirstUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 2;
        }
        if (Gamemaneger.score >= 150 && SecondeUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 3;

        }
        if (Gamemaneger.score >= 285 && ThirdUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 4;

        }
        // Once all five flags are set, no Update block can match whatever lvl a press leaves, so
        // nothing more is charged.
        if (Gamemaneger.score >= 485 && ForthUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 5;

        }
    }
}
