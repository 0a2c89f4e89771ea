/*
 * Runs a five-level shop upgrade for the shared RPStunDuration, taking it from 2 to 7 seconds in
 * steps of one. UpgradeRPMinelvl, called from a button, only picks the target lvl. Update does the
 * purchase: once the score reaches the price it deducts it from Gamemaneger.score, sets the
 * duration, flags that level done and shows the next price. The button needs the previous level's
 * flag, so a level can be picked only after the one before it is paid for.
 */
using UnityEngine;
using UnityEngine.UI;


public class RPMineUpg : MonoBehaviour
{

    public static float RPStunDuration;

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
        // Keeps the base duration and the first price in place until a level is picked.
        if (lvl == 0)
        {
            RPStunDuration = 2f;
            Cost.text = "Cost 500$";
        }

        // A picked level waits until the score covers its price. For example, score 450 at lvl 1
        // waits; at 520 it buys the level and leaves 20.
        if (Gamemaneger.score >= 500 && lvl == 1 && FirstUpgrade == false)
        {
            RPStunDuration = 3f;

            Cost.text = "Cost 1000$";

            Gamemaneger.score -= 500;


            FirstUpgrade = true;
        }
        if (Gamemaneger.score >= 1000 && lvl == 2 && SecondeUpgrade == false)
        {
            RPStunDuration = 4f;

            Cost.text = "Cost 1500$";

            Gamemaneger.score -= 1000;


            SecondeUpgrade = true;
        }
        if (Gamemaneger.score >= 1500 && lvl == 3 && ThirdUpgrade == false)
        {
            RPStunDuration = 5f;

            Cost.text = "Cost 2000$";

            Gamemaneger.score -= 1500;


            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 2000 && lvl == 4 && ForthUpgrade == false)
        {
            RPStunDuration = 6f;

            Cost.text = "Cost 2500$";

            Gamemaneger.score -= 2000;


            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 2500 && lvl == 5 && FifthUpgrade == false)
        {
            RPStunDuration = 7f;

            Cost.text = "MaxLevelReached !";

            Gamemaneger.score -= 2500;


            FifthUpgrade = true;
        }
    }

    public void UpgradeRPMinelvl()
    {
        // While FirstUpgrade is false, a press sets lvl 1 again, so an unpaid level cannot be
        // skipped. Once it is paid, the same press with a score of 85 or more moves to lvl 2.
        if (Gamemaneger.score >= 50 && FirstUpgrade == false && Gamemaneger.Pause == false)
        {
            lvl = 1;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 85 && FirstUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 2;
            Debug.Log(lvl);
        }
        if (Gamemaneger.score >= 150 && SecondeUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 3;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 285 && ThirdUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 4;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 485 && ForthUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 5;
            Debug.Log(lvl);

        }
    }
}
