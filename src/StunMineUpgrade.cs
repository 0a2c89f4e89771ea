/*
 * Runs a five-level shop upgrade for the shared StunDuration, raising it from 2 seconds to 3, 5,
 * 7, 8 and 10. A button calls UpgradeStunMinelvl to select the next lvl. Update completes the
 * purchase once Gamemaneger.score covers the price: it deducts the price, sets the duration,
 * records the level's flag and shows the next price. Prices climb by 450 per level, up to 2250.
 */
using UnityEngine;
using UnityEngine.UI;

public class StunMineUpgrade : MonoBehaviour
{
    public static float StunDuration;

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
        // Until a level is selected, the base duration and the first price are reset each frame.
        if (lvl == 0)
        {
            StunDuration = 2f;
            Cost.text = "Cost 450$";
        }

        // Score 1000 at lvl 1 buys this level for 450 and leaves 550, which is short of the 900
        // that level 2 costs.
        if (Gamemaneger.score >= 450 && lvl == 1 && FirstUpgrade == false)
        {
            StunDuration = 3f;

            Cost.text = "Cost 900$";

            Gamemaneger.score -= 450;


            FirstUpgrade = true;
        }
        if (Gamemaneger.score >= 900 && lvl == 2 && SecondeUpgrade == false)
        {
            StunDuration = 5f;

            Cost.text = "Cost 1350$";

            Gamemaneger.score -= 900;


            SecondeUpgrade = true;
        }
        if (Gamemaneger.score >= 1350 && lvl == 3 && ThirdUpgrade == false)
        {
            StunDuration = 7f;

            Cost.text = "Cost 1800$";

            Gamemaneger.score -= 1350;


            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 1800 && lvl == 4 && ForthUpgrade == false)
        {
            StunDuration = 8f;

            Cost.text = "Cost 2250$";

            Gamemaneger.score -= 1800;


            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 2250 && lvl == 5 && FifthUpgrade == false)
        {
            StunDuration = 10f;

            Cost.text = "MaxLevelReached !";

            Gamemaneger.score -= 2250;


            FifthUpgrade = true;
        }
    }

    public void UpgradeStunMinelvl()
    {
        // Pause blocks selection. The ifs run in order, so one press lands on the highest level
        // whose earlier purchase is flagged and whose threshold the score meets.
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
        if (Gamemaneger.score >= 485 && ForthUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 5;

        }
    }
}
